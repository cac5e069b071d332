/*
 * Builds command frames for a tool box on a serial port and parses its replies one byte at a time.
 * SendProtocolFrame picks a builder by MacFrameType and writes the result. DMX/RDM frames start
 * with 0x99, while DALI and LED-code frames are wrapped by PackMacPackage or PackMacCRCPackage
 * with header 0xAA. Before writing, it reopens the port if needed and clears stale input.
 * ReceiveProtocolFrame reads within the port's ReadTimeout, feeding each byte to the
 * AnalyseToolBoxReceiveFrame state machine until a frame starting with 0x55 is complete, and
 * UnpackReceiveFrame turns that frame into a ReceiveAppPackage. The port is a static field shared
 * by every instance, and each send discards unread input, so a reply must be read before the next
 * send.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Linq;

namespace SmartKeyTool.ProtocolHandle
{
    /// <summary>
    /// Tool-box implementation of the MacProtocolFrameImplement layer; it reports phy-layer status
    /// through the inherited macProtocolPhyLayerStatusHandle callback after opening, after each
    /// successful write and on failure.
    /// </summary>
    class MacToolBoxProtocolImplement : MacProtocolFrameImplement
    {
        #region MAC Tool Box communication constants

        /// <summary>
        /// Read timeout in milliseconds, applied right after the port is opened;
        /// ReceiveProtocolFrame and SetReceiveTimeout overwrite it per call.
        /// </summary>
        private const int MIN_TIMEOUT = 10;                         /*the minimum read timeout*/
        /// <summary>
        /// First byte of frames built by PackMacPackage and PackMacCRCPackage, including the DALI
        /// frames that pass through PackMacPackage.
        /// </summary>
        private const byte SEND_FRAME_HEADER = 0xAA;                /*the frame header of send frame*/
        /// <summary>
        /// First byte of frames built by both CreatToolBoxDmxRdmPackage overloads.
        /// </summary>
        private const byte SEND_RDM_FRAME_HEADER = 0x99;            /*the frame header of send rdm frame*/
        /// <summary>
        /// Only byte that moves the receive parser out of its header state; any other byte arriving
        /// before it is dropped.
        /// </summary>
        private const byte RECEIVE_FRAME_HEADER = 0x55;             /*the frame header of receive frame*/
        /// <summary>
        /// Command byte at index 2 of the inner DALI package, which becomes index 3 once
        /// PackMacPackage prepends the header.
        /// </summary>
        public const byte SEND_DALI_CMD = 0x72;                     /*the frame code of send dali data*/
        /// <summary>
        /// Command byte written at index 4 of every DMX/RDM frame.
        /// </summary>
        public const byte SEND_DMX_RDM_CMD = 0x81;                  /*the frame code of dmx rdm data*/
        private const int RECEIVE_FRAME_LENGTH = 256;               /*the max length of frame*/
        #endregion

        #region MAC tool box struct

        /// <summary>
        /// States of the parser in AnalyseToolBoxReceiveFrame, advanced one byte at a time: header,
        /// then the single length byte, then the rest of the frame.
        /// </summary>
        private enum ReceiveState
        {
            ReceiveHeaderState = 0x00,                              /*receive header*/
            ReceiveLength,                                          /*receive the frame length*/
            ReceiveContent                                          /*receive the content*/
        }
        #endregion

        #region MAC tool box private members

        /// <summary>
        /// Static, so the port set by the constructor or by Connect is shared by every instance of
        /// this class; Disconnect closes and disposes this object.
        /// </summary>
        private static SerialPort communicationPort = null;         /*communication port*/
        /// <summary>
        /// Frame assembled by the parser, allocated when the length byte arrives and read by
        /// UnpackReceiveFrame; it keeps the last frame between receives.
        /// </summary>
        private byte[] receiveFrame;             /*receive frame*/
        private ReceiveState receiveState;                          /*receive state*/
        /// <summary>
        /// Next write position in receiveFrame; it also counts the stored header and length bytes.
        /// </summary>
        private int receiveOffset;                                  /*receive offset for current receive buffer*/
        /// <summary>
        /// Total frame size: the length byte plus 4, covering header, length, command and the
        /// trailing byte.
        /// </summary>
        private int receiveLength;                                  /*receive length*/

        /// <summary>
        /// Lookup table for Crc16, indexed by a 4-bit value so the CRC is updated one nibble at a
        /// time.
        /// </summary>
        private ushort[] crc_ta = new ushort[16] {
	    0x0000, 0x1021, 0x2042, 0x3063, 0x4084, 0x50a5, 0x60c6, 0x70e7,
	    0x8108, 0x9129, 0xa14a, 0xb16b, 0xc18c, 0xd1ad, 0xe1ce, 0xf1ef,
        };

        /// <summary>
        /// Computes a 16-bit CRC over the first len bytes of content, starting from 0 with no final
        /// XOR. Each byte is fed as its high nibble, then its low nibble. For each nibble, the top
        /// 4 bits of crc are XORed with it to index crc_ta, crc is shifted left by 4, and the table
        /// entry is XORed in. A len of 0 returns 0. A len larger than content throws
        /// IndexOutOfRangeException.
        /// </summary>
        public ushort Crc16(byte[] content, int len)
        {
            ushort crc;
            byte da;
            int p = 0;
            crc = 0;

            while (len-- != 0)
            {
                da = (byte)(crc >> 12);
                crc <<= 4;
                // content[p] / 16 is the high nibble, e.g. 0xAA gives 0x0A; the low nibble follows
                // below with & 0x0f.
                crc ^= crc_ta[da ^ (content[p] / 16)];

                da = (byte)(crc >> 12);
                crc <<= 4;
                crc ^= crc_ta[da ^ (content[p] & 0x0f)];
                p++;
            }
            return crc;

        }

        #endregion

        #region MAC tool box public methods

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="serialPort"></param>
        public MacToolBoxProtocolImplement(SerialPort serialPort)
        {
            // Stores the port in the static field, replacing it for all instances; nothing is
            // opened here, since Connect or the first send does that.
            communicationPort = serialPort;
        }

        /// <summary>
        /// connect communication port
        /// </summary>
        /// <param name="handle"></param>
        public override void Connect(object handle)
        {
            // The handle must be a SerialPort, or the cast throws before the try block; a null
            // handle throws on PortName when a port is already stored.
            SerialPort serialPort = (SerialPort)handle;
            // A port with a different name replaces the stored one after Disconnect closes and
            // disposes the old one; a port with the same name keeps the stored object.
            if (communicationPort == null)
            {
                communicationPort = serialPort;
            }
            else if (!string.Equals(communicationPort.PortName, serialPort.PortName))
            {
                Disconnect(communicationPort);
                communicationPort = serialPort;
            }

            // Opens only when the port is not already open; an open port keeps its buffers and
            // timeout.
            if (!(CheckConnect(communicationPort)))
            {
                try
                {
                    // A freshly opened port has both buffers cleared so old bytes are not parsed
                    // as a reply, and its timeout is set to MIN_TIMEOUT.
                    communicationPort.Open();
                    //清空缓冲区
                    communicationPort.DiscardInBuffer();
                    communicationPort.DiscardOutBuffer();
                    communicationPort.ReadTimeout = MIN_TIMEOUT;
                    macProtocolPhyLayerStatusHandle(communicationPort, MacPhyLayerStatus.Connect);
                }
                catch (Exception)
                {
                    // Open failures are swallowed; callers learn of them only through the
                    // Disconnect status or a later CheckConnect returning false.
                    if (macProtocolPhyLayerStatusHandle != null)
                    {
                        macProtocolPhyLayerStatusHandle(communicationPort, MacPhyLayerStatus.Disconnect);
                    }
                }
             
            }
        }

        /// <summary>
        /// disconnect communication port
        /// </summary>
        /// <param name="handle"></param>
        public override void Disconnect(object handle)
        {
            // Ignores handle and acts on the stored static port.
            communicationPort.Close();
            communicationPort.Dispose();
        }

        /// <summary>
        /// check the communication port are connect
        /// </summary>
        /// <param name="handle"></param>
        /// <returns></returns>
        public override bool CheckConnect(object handle)
        {
            // Like Disconnect, this ignores handle and reports on the stored port; it returns
            // false when no port has been set.
            if (communicationPort == null)
            {
                return false;
            }
            return communicationPort.IsOpen;//返回串口所处状态
        }

        /// <summary>
        /// send mac protocol frame without break
        /// </summary>
        /// <param name="content"></param>
        /// <param name="macFrameType"></param>
        /// <returns></returns>
        public override bool SendProtocolFrame(byte[] content, MacFrameType macFrameType)
        {
            Byte[] sendFrame;
            // The raised priority stays on the calling thread after return; nothing here restores
            // it.
            Thread thread = Thread.CurrentThread;

            //线程优先级设置为最高优先级；
            if (thread.Priority != ThreadPriority.Highest)
            {
                thread.Priority = ThreadPriority.Highest;
            }
            // Chooses the builder by frame type. DMX goes to address 0xFF, RDM unicast types and
            // DALI to 0x01, and RDM broadcast to 0x00. Upgrade frames get a CRC-16 trailer, and
            // LEDCodeCmd gets a one-byte sum. RDMFactoryCmd and any other unlisted type throw
            // ArgumentException before any I/O.
            switch (macFrameType)
            {
                case MacFrameType.Dmx512Cmd:
                    {
                        sendFrame = CreatToolBoxDmxRdmPackage(0xFF, content);
                        break;
                    }
                case MacFrameType.RDMNormalCmd:
                case MacFrameType.RDMSearchCmd:
                    {
                        sendFrame = CreatToolBoxDmxRdmPackage(0x01, content);
                        break;
                    }
                case MacFrameType.RDMUpdateCmd:
                    {
                        sendFrame = CreatToolBoxDmxRdmPackage(0x01, content);
                        break;
                    }
                case MacFrameType.RDMBroadcastNormalCmd:
                    {
                        sendFrame = CreatToolBoxDmxRdmPackage(0x00, content);
                        break;
                    }
                case MacFrameType.DaliNormalNoAnswerCmd:
                    {
                        sendFrame = CreatToolBoxDaliNoAnswerPackage(0x01, content);
                        break;
                    }
                case MacFrameType.DaliNormalCmd:
                    {
                        sendFrame = CreatToolBoxDaliPackage(0x01, content);
                        break;
                    }
                case MacFrameType.DaliUpgradeCmd:
                case MacFrameType.LEDCodeUpgradeCmd:
                    {
                        sendFrame = PackMacCRCPackage(content);
                        break;
                    }
                case MacFrameType.LEDCodeCmd:
                    {
                        sendFrame = PackMacPackage(content);
                        break;
                    }
                default:
                    throw new ArgumentException("Invalid Frame Type");
            }
            //发送数据
            try
            {
                // Connect swallows its own errors; if the port is still closed, the Write below
                // throws and the catch handles it.
                if (!CheckConnect(communicationPort))
                {
                    Connect(communicationPort);
                }
                // Drops unread input so leftover bytes from an earlier exchange are not parsed as
                // the reply to this frame.
                if (communicationPort.BytesToRead != 0)
                {
                    communicationPort.DiscardInBuffer();
                }
                Console.WriteLine("start write::" + DateTime.Now.ToString("HH:mm:ss.fff"));
                communicationPort.Write(sendFrame, 0, sendFrame.Length);
                if (macProtocolPhyLayerStatusHandle != null)
                {
                    macProtocolPhyLayerStatusHandle(communicationPort, MacPhyLayerStatus.Connect);
                }
            }
            catch (System.Exception)
            {
                // Any failure closes the port, reports Disconnect and surfaces as
                // PHYCommunicationError, so the method never returns false.
                Disconnect(communicationPort);
                if (macProtocolPhyLayerStatusHandle != null)
                {
                    macProtocolPhyLayerStatusHandle(communicationPort, MacPhyLayerStatus.Disconnect);
                }
                throw new MacReceiveFrameException(MacReceiveFrameException.ExceptionType.PHYCommunicationError);
            }
            return true;
        }

        /// <summary>
        /// send mac protocol frame with break
        /// </summary>
        /// <param name="content"></param>
        /// <param name="macFrameType"></param>
        /// <returns></returns>
        public override bool SendProtocolFrame(byte[] content, MacFrameType macFrameType, byte breakLength)
        {
            // Same as the overload without breakLength, except that breakLength reaches the frame
            // only for RDMUpdateCmd; every other type builds exactly the same frame.
            Byte[] sendFrame;
            Thread thread = Thread.CurrentThread;

            //线程优先级设置为最高优先级；
            if (thread.Priority != ThreadPriority.Highest)
            {
                thread.Priority = ThreadPriority.Highest;
            }
            switch (macFrameType)
            {
                case MacFrameType.Dmx512Cmd:
                    {
                        sendFrame = CreatToolBoxDmxRdmPackage(0xFF, content);
                        break;
                    }
                case MacFrameType.RDMNormalCmd:
                case MacFrameType.RDMSearchCmd:
                    {
                        sendFrame = CreatToolBoxDmxRdmPackage(0x01, content);
                        break;
                    }
                case MacFrameType.RDMUpdateCmd:
                    {
                        // breakLength goes into byte 6 of the frame in place of the fixed 100 used
                        // by the other overload.
                        sendFrame = CreatToolBoxDmxRdmPackage(0x01, content,breakLength);
                        break;
                    }
                case MacFrameType.RDMBroadcastNormalCmd:
                    {
                        sendFrame = CreatToolBoxDmxRdmPackage(0x00, content);
                        break;
                    }
                case MacFrameType.DaliNormalNoAnswerCmd:
                    {
                        sendFrame = CreatToolBoxDaliNoAnswerPackage(0x01, content);
                        break;
                    }
                case MacFrameType.DaliNormalCmd:
                    {
                        sendFrame = CreatToolBoxDaliPackage(0x01, content);
                        break;
                    }
                case MacFrameType.DaliUpgradeCmd:
                case MacFrameType.LEDCodeUpgradeCmd:
                    {
                        sendFrame = PackMacCRCPackage(content);
                        break;
                    }
                case MacFrameType.LEDCodeCmd:
                    {
                        sendFrame = PackMacPackage(content);
                        break;
                    }
                default:
                    throw new ArgumentException("Invalid Frame Type");
            }
            //发送数据
            try
            {
                if (!CheckConnect(communicationPort))
                {
                    Connect(communicationPort);
                }
                if (communicationPort.BytesToRead != 0)
                {
                    communicationPort.DiscardInBuffer();
                }
                Console.WriteLine("start write::" + DateTime.Now.ToString("HH:mm:ss.fff"));
                communicationPort.Write(sendFrame, 0, sendFrame.Length);
                if (macProtocolPhyLayerStatusHandle != null)
                {
                    macProtocolPhyLayerStatusHandle(communicationPort, MacPhyLayerStatus.Connect);
                }
            }
            catch (System.Exception)
            {
                Disconnect(communicationPort);
                if (macProtocolPhyLayerStatusHandle != null)
                {
                    macProtocolPhyLayerStatusHandle(communicationPort, MacPhyLayerStatus.Disconnect);
                }
                throw new MacReceiveFrameException(MacReceiveFrameException.ExceptionType.PHYCommunicationError);
            }
            return true;
        }
        /// <summary>
        /// analyse receive frame
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        private bool AnalyseToolBoxReceiveFrame(byte Data)
        {
            byte checksum, sum;
            // Called once per received byte; it returns true only on the byte that completes a
            // frame passing the checksum test, and false for every other byte.
            switch (receiveState)
            {
                case ReceiveState.ReceiveHeaderState:
                    {
                        // While waiting, bytes other than 0x55 are dropped, so noise before the
                        // reply is skipped.
                        if (Data == RECEIVE_FRAME_HEADER)
                        {
                            receiveOffset = 0;
                            receiveState = ReceiveState.ReceiveLength;
                        }
                        break;
                    }
                case ReceiveState.ReceiveLength:
                    {
                        // Example: length byte 1 gives a 5-byte frame made of header, length,
                        // command, one data byte and a final byte; the largest value, 255, gives
                        // 259 bytes.
                        receiveLength = Data + 4;
                        receiveFrame = new byte[receiveLength];
                        // Header and length are stored too, so CheckSum runs over the whole frame.
                        receiveFrame[receiveOffset++] = RECEIVE_FRAME_HEADER;
                        receiveFrame[receiveOffset++] = Data;
                        receiveState = ReceiveState.ReceiveContent;
                        break;
                    }
                case ReceiveState.ReceiveContent:
                    {
                        receiveFrame[receiveOffset++] = Data;
                        // A complete frame is tested at once; a mismatch throws ReceiveError,
                        // which ReceiveProtocolFrame turns into a PackageNull result.
                        if (receiveLength == receiveOffset)
                        {
                            checksum = CheckSum(receiveFrame);
                            sum = (byte)(receiveFrame[receiveLength - 1] + receiveFrame[receiveLength - 1]);
                            if (checksum == sum)
                            {
                                return true;
                            }
                            throw new MacReceiveFrameException(MacReceiveFrameException.ExceptionType.ReceiveError);
                        }
                        break;
                    }
            }
            return false;
        }

        /// <summary>
        /// unpack receive frame
        /// </summary>
        /// <param name="macFrameType"></param>
        /// <returns></returns>
        private ReceiveAppPackage UnpackReceiveFrame(MacFrameType macFrameType)
        {
            ReceiveAppPackage rcAppPackage = new ReceiveAppPackage();

            // No assembled frame, or one too short to hold a command byte, is reported as
            // NoRespondError.
            if (receiveFrame == null || receiveFrame.Length <= 2)
            {
                throw new MacReceiveFrameException(MacReceiveFrameException.ExceptionType.NoRespondError);
            }
            // Value of the length byte; for the frame 55 01 cmd data sum, length is 1.
            int length = (int)receiveFrame[1];  /*the length add check sum*/
            rcAppPackage.command = receiveFrame[2]; /*command*/

            switch (macFrameType)
            {
                case MacFrameType.DaliNormalCmd:
                case MacFrameType.DaliNormalNoAnswerCmd:
                    {
                        // For DALI the length byte acts as a status. A value of 1 carries one
                        // answer byte at index 3, 2 means conflicting answers and 0 means no
                        // answer. Any other value throws UnKnowError.
                        if (receiveFrame[1] == 1)
                        {
                            rcAppPackage.Package = new byte[1] { receiveFrame[3] };
                            rcAppPackage.AckCode = ReceiveAppPackage.PackageAck.PackageValid;
                        }
                        else if (receiveFrame[1] == 2)
                        {
                            rcAppPackage.AckCode = ReceiveAppPackage.PackageAck.PackageConflict;
                        }
                        else if (receiveFrame[1] == 0)
                        {
                            rcAppPackage.AckCode = ReceiveAppPackage.PackageAck.PackageNull;
                        }
                        else
                        {
                            throw new MacReceiveFrameException(MacReceiveFrameException.ExceptionType.UnKnowError);
                        }
                        break;
                    }
                case MacFrameType.LEDCodeCmd:
                    {
                        // Copies length bytes starting right after the command; a length of 0 is
                        // still valid, just with no Package.
                        if (length != 0)
                        {
                            rcAppPackage.Package = new byte[length];
                            Array.Copy(receiveFrame, 3, rcAppPackage.Package, 0, length);
                            rcAppPackage.AckCode = ReceiveAppPackage.PackageAck.PackageValid;
                        }
                        else
                        {
                            rcAppPackage.AckCode = ReceiveAppPackage.PackageAck.PackageValid;
                        }
                        break;
                    }
                case MacFrameType.LEDCodeUpgradeCmd:
                case MacFrameType.DaliUpgradeCmd:
                    {
                        // With a length of 0, both Package and AckCode are left unset here, so the
                        // caller sees ReceiveAppPackage's default AckCode.
                        if (length != 0)
                        {
                            rcAppPackage.Package = new byte[length];
                            Array.Copy(receiveFrame, 3, rcAppPackage.Package, 0, length);
                            rcAppPackage.AckCode = ReceiveAppPackage.PackageAck.PackageValid;
                        }
                        break;
                    }
                case MacFrameType.RDMNormalCmd:
                case MacFrameType.RDMSearchCmd:
                case MacFrameType.RDMFactoryCmd:
                case MacFrameType.RDMUpdateCmd:
                    {
                        // RDM replies skip the byte at index 3 and copy length - 1 bytes from
                        // index 4; e.g. a length of 5 copies indices 4 to 7. A length of 0 or 1
                        // gives PackageNull.
                        if (length - 1 > 0)
                        {
                            rcAppPackage.Package = new byte[length - 1];
                            Array.Copy(receiveFrame, 4, rcAppPackage.Package, 0, length - 1);
                            rcAppPackage.AckCode = ReceiveAppPackage.PackageAck.PackageValid;
                        }
                        else
                        {
                            rcAppPackage.AckCode = ReceiveAppPackage.PackageAck.PackageNull;
                        }
                        break;
                    }
                default:
                    // Types with no reply format here, such as Dmx512Cmd and
                    // RDMBroadcastNormalCmd, throw InvalidTypeError; ReceiveProtocolFrame turns
                    // this into PackageNull.
                    throw new MacReceiveFrameException(MacReceiveFrameException.ExceptionType.InvalidTypeError);
            }
            return rcAppPackage;
        }

        /// <summary>
        /// set the receive timeout
        /// </summary>
        /// <param name="timeout"></param>
        public override void SetReceiveTimeout(int timeout)
        {
            // Does nothing while the port is closed, so a timeout set before connecting is lost
            // and Connect applies MIN_TIMEOUT instead.
            if (CheckConnect(communicationPort))
            {
                if (timeout != communicationPort.ReadTimeout)
                {
                    communicationPort.ReadTimeout = timeout;
                }
            }
        }

        /// <summary>
        /// receive protocol frame
        /// </summary>
        /// <param name="timeout"></param>
        /// <param name="macFrameType"></param>
        /// <returns></returns>
        public override ReceiveAppPackage ReceiveProtocolFrame(int timeout, MacFrameType macFrameType)
        {
            ReceiveAppPackage rcAppPackage = null;
            // The first read asks for up to 4 bytes and later reads ask for 1. Read returns what
            // has arrived, at least one byte, or throws TimeoutException after ReadTimeout
            // milliseconds.
            int readLength = 4;
            // This path does not check that the port is open; any exception from Read other than
            // the two caught below reaches the caller.
            if (timeout != communicationPort.ReadTimeout)
            {
                communicationPort.ReadTimeout = timeout;
            }
            bool bAnswerOk = false;

            // The parser is reset so a partial frame from an earlier call does not carry over.
            receiveState = ReceiveState.ReceiveHeaderState;
            receiveLength = 0;
            receiveOffset = 0;
            Console.WriteLine("start read::" + DateTime.Now.ToString("HH:mm:ss.fff"));
            while (true)
            {
                try
                {
                    while (true)
                    {
                        Byte[] Buffer = new byte[readLength];
                        int BytesToRead = communicationPort.Read(Buffer, 0, readLength);
                        for (int k = 0; k < BytesToRead; k++)
                        {
                            // Bytes after the completing byte in the same buffer are dropped by
                            // the break.
                            bAnswerOk = AnalyseToolBoxReceiveFrame(Buffer[k]);
                            if (bAnswerOk)
                            {
                                rcAppPackage = UnpackReceiveFrame(macFrameType);
                                break;
                            }
                        }
                        readLength = 1;
                        if (bAnswerOk)
                        {
                            break;
                        }
                    }
                }
                catch (TimeoutException)
                {
                    // A timeout at any point, even mid-frame, yields an empty package marked
                    // PackageNull instead of an exception.
                    rcAppPackage = new ReceiveAppPackage();
                    rcAppPackage.AckCode = ReceiveAppPackage.PackageAck.PackageNull;
                }
                catch (MacReceiveFrameException)
                {
                    // Checksum, DALI status and frame-type errors from the parser or
                    // UnpackReceiveFrame are reported the same way as a timeout.
                    rcAppPackage = new ReceiveAppPackage();
                    rcAppPackage.AckCode = ReceiveAppPackage.PackageAck.PackageNull;
                }
                // The outer loop always runs once; this break ends it after success or after
                // either caught exception.
                break;
            }
            Console.WriteLine("finish read::" + DateTime.Now.ToString("HH:mm:ss.fff"));
            return rcAppPackage;
        }

        #endregion

        #region MAC tool box private methods

        /// <summary>
        /// pack mac crc package
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        private byte[] PackMacCRCPackage(byte[] content)
        {
            // Null content throws ArgumentException; empty content still yields a 3-byte frame of
            // header plus CRC.
            if (content == null)
            {
                throw new ArgumentException("invalid mac address");
            }
            // Layout: header 0xAA, then content, then the CRC low byte and high byte. Example: 5
            // content bytes give an 8-byte frame, with the CRC over the first 6 bytes stored at
            // indices 6 and 7.
            int macPackageLength = content.Length + 3;
            byte[] macPackage = new byte[macPackageLength];

            System.Array.Copy(content, 0, macPackage, 1, content.Length);
            macPackage[0] = SEND_FRAME_HEADER;
            UInt16 crc;
            crc = Crc16(macPackage, macPackage.Length - 2);
            macPackage[macPackageLength - 1] = (byte)(crc >> 8);
            macPackage[macPackageLength - 2] = (byte)(crc);

            return macPackage;
        }
        /// <summary>
        /// pack mac package
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        private byte[] PackMacPackage(byte[] content)
        {

            if (content == null)
            {
                throw new ArgumentException("invalid mac address");
            }
            // Layout: header 0xAA, then content, then one sum byte. The sum is taken while the
            // last byte is still 0, so it equals header plus content modulo 256. Example: 0xAA
            // with content 0x60 gives 0x10A, stored as 0x0A.
            int macPackageLength = content.Length + 2;
            byte[] macPackage = new byte[macPackageLength];

            System.Array.Copy(content, 0, macPackage, 1, content.Length);
            macPackage[0] = SEND_FRAME_HEADER;
            byte checkSum = CheckSum(macPackage);
            macPackage[macPackageLength - 1] = checkSum;
            return macPackage;

        }

        /// <summary>
        /// creat mac tool box dmx rdm package
        /// </summary>
        /// <param name="address"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        private byte[] CreatToolBoxDmxRdmPackage(byte address, byte[] content)
        {
            // Frame layout: header 0x99, address, content length big-endian in bytes 2 and 3,
            // command 0x81, 0x00, break value 100, content from index 7, and a sum byte last. The
            // sum is computed while that last byte is 0. Example: 24 content bytes give a 32-byte
            // frame with length bytes 0x00 0x18. A null content throws NullReferenceException.
            int framelen = 8 + content.Length;
            byte[] sendFrame = new byte[framelen];
            //填充协议头
            sendFrame[0] = SEND_RDM_FRAME_HEADER;

            //填充地址                             
            sendFrame[1] = address;

            //填充数据长度
            sendFrame[2] = (byte)(content.Length >> 8);
            sendFrame[3] = (byte)(content.Length);
            //长度只计算了 数据长度，不包含 命令字、公司码 和 mal_break

            //填充命令
            sendFrame[4] = SEND_DMX_RDM_CMD;
            //填充公司码
            sendFrame[5] = 0x00;
            //填充BREAK
            sendFrame[6] = 100;

            //填充内容
            System.Array.Copy(content, 0, sendFrame, 7, content.Length);
            //计算校验和
            byte sum = CheckSum(sendFrame);
            //填充校验和
            sendFrame[framelen - 1] = sum;

            return sendFrame;
        }

        /// <summary>
        /// creat mac tool box dmx rdm package
        /// </summary>
        /// <param name="address"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        private byte[] CreatToolBoxDmxRdmPackage(byte address, byte[] content, byte breakLen)
        {
            // Same layout as the other overload, with byte 6 set to breakLen instead of 100.
            int framelen = 8 + content.Length;
            byte[] sendFrame = new byte[framelen];
            //填充协议头
            sendFrame[0] = SEND_RDM_FRAME_HEADER;

            //填充地址                             
            sendFrame[1] = address;

            //填充数据长度
            sendFrame[2] = (byte)(content.Length >> 8);
            sendFrame[3] = (byte)(content.Length);
            //长度只计算了 数据长度，不包含 命令字、公司码 和 mal_break

            //填充命令
            sendFrame[4] = SEND_DMX_RDM_CMD;
            //填充公司码
            sendFrame[5] = 0x00;
            //填充BREAK
            sendFrame[6] = breakLen;

            //填充内容
            System.Array.Copy(content, 0, sendFrame, 7, content.Length);
            //计算校验和
            byte sum = CheckSum(sendFrame);
            //填充校验和
            sendFrame[framelen - 1] = sum;

            return sendFrame;
        }

        /// <summary>
        /// creat mac tool box dali normal cmd package
        /// </summary>
        /// <param name="address"></param>
        /// <param name="forwardFrame"></param>
        /// <returns></returns>
        private byte[] CreatToolBoxDaliPackage(byte address, byte[] forwardFrame)
        {
            // Builds the 7-byte inner package: address, 0x04, 0x72, 0x00, 0x00, then the first two
            // bytes of forwardFrame. PackMacPackage then adds 0xAA and a sum, giving 9 bytes.
            // forwardFrame needs at least two bytes, and any extra bytes are ignored.
            byte[] daliPackage = new byte[7];
            daliPackage[0] = address;
            daliPackage[1] = 0x04;
            daliPackage[2] = SEND_DALI_CMD;

            daliPackage[5] = forwardFrame[0];
            daliPackage[6] = forwardFrame[1];
            byte[] result = daliPackage;
            return PackMacPackage(result);
        }

        /// <summary>
        /// creat mac tool box dali no answer cmd package
        /// </summary>
        /// <param name="address"></param>
        /// <param name="forwardFrame"></param>
        /// <returns></returns>
        private byte[] CreatToolBoxDaliNoAnswerPackage(byte address, byte[] forwardFrame)
        {
            // Same as CreatToolBoxDaliPackage except that byte 4 of the inner package is 0x11
            // instead of 0x00; the leading 0x00 is overwritten by address.
            byte[] daliPackage = new byte[] { 0x00, 0x04, SEND_DALI_CMD, 0x00, 0x11, 0x00, 0x00 };

            daliPackage[0] = address;
            daliPackage[5] = forwardFrame[0];
            daliPackage[6] = forwardFrame[1];
            byte[] result = daliPackage;
            return PackMacPackage(result);
        }

        /// <summary>
        /// calculate the check sum
        /// </summary>
        /// <param name="contents"></param>
        /// <returns></returns>
        private static byte CheckSum(byte[] content)
        {
            // Adds all bytes as int and keeps the low 8 bits, i.e. the sum modulo 256; an empty
            // array gives 0.
            if (content == null) throw new Exception("Crc sum: invalid parameter");
            return (byte)content.Sum(p => (int)p);
        }

        #endregion
    }
}
