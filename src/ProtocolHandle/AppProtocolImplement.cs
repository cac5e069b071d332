/*
 * Runs a firmware download to one device over a MAC frame handler and builds the application
 * packets that travel through it. DownloadFirmware drives the fixed sequence: enter download mode
 * with the first frame, send the image size, then send numbered chunks and report progress through
 * the callback. Exit download mode runs in a finally block even when a step throws. Subclasses
 * supply the device-specific enter, info, exit and chunk-send steps. SendOrReceivePackage gives
 * them a send-then-receive exchange with retries, serialised by a lock shared across every
 * instance.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;

namespace SmartKeyTool.ProtocolHandle
{
    /// <summary>
    /// Base for device-specific protocols; the abstract members carry each download step, while the
    /// virtual members supply defaults a device may override.
    /// </summary>
    public abstract class AppProtocolImplement
    {
        /// <summary>
        /// 认为针对同一下载设备的操作都是同一件事情，因此需要通过锁锁可能发生的并发操作
        /// </summary>
        private static object rwLock = new object();

        /// <summary>
        /// 控制方式
        /// </summary>
        public enum ControlMode
        {
            UnicastMode = 0x0,    // 单播(发送给定设备)
            MulticastMode = 0x1,  // 组播(多个设备)
            BroadcastMode = 0x2,  // 广播(所有设备)
        }

        /// <summary>
        /// Every send, receive and timeout change in this class goes through this handler, so it
        /// must be set by the constructor before any other member is used.
        /// </summary>
        private MacProtocolFrameImplement macProtocolFrameHandler;
        /// <summary>
        /// MAC协议帧处理实现对象
        /// </summary>
        public MacProtocolFrameImplement MacProtocolFrameHandler
        {
            get { return macProtocolFrameHandler; }
            protected set { macProtocolFrameHandler = value; }
        }

        #region AppProtocolImplement接口定义

        /// <summary>
        /// 进入下载固件模式
        /// </summary>
        public abstract void EnterDownloadFirmwareMode(DeviceParameter downloadDevice, byte[] frame, int timeout, int repeat = 0);

        /// <summary>
        /// (在下载固件之前)发送相关的信息
        /// 如: 文件大小信息
        /// </summary>
        public abstract void SendDownloadFirmwareInfor(DeviceParameter downloadDevice, byte[] firmwareInfor, int timeout, int repeat = 0);

        /// <summary>
        /// 退出下载固件模式
        /// </summary>
        public abstract void ExitDownloadFirmwareMode(DeviceParameter downloadDevice, int timeout, int repeat = 0);

        /// <summary>
        /// 发送升级下载固件的数据帧(只针对单设备控制)
        /// 
        /// 返回值: 设备应答的应用层数据包
        /// </summary>
        public abstract ReceiveAppPackage SendUpgradeFirmwareFrame(DeviceParameter downloadDevice, int frameNum, byte[] content, int timeout, int repeat = 0);

        /// <summary>
        /// 获得设备版本
        /// </summary>
        /// <returns></returns>
        public abstract string GetDeviceVersion();

        /// <summary>
        /// 基于设备第一个应用响应的数据包设置设备下载数据包大小
        /// </summary>
        /// <param name="downloadDevice">下载设备的对象</param>
        /// <param name="receivePackage">相应应答的应用层数据包对象</param>
        /// <param name="sendFrame">发送帧数</param>
        /// <returns>下载数据包大小变更后的大小</returns>
        public abstract int GetDownloadFirmwarePackageNewSize(DeviceParameter downloadDevice, ReceiveAppPackage receivePackage, int sendFrame);

        #endregion

        #region AppProtocolImplement虚接口定义

        /// <summary>
        /// The handler is stored as given; a null here only fails later, on the first send or
        /// receive.
        /// </summary>
        public AppProtocolImplement(MacProtocolFrameImplement macProtocolFrameHandle)
        {
            this.MacProtocolFrameHandler = macProtocolFrameHandle;
        }

        /// <summary>
        /// 下载起始帧号
        /// </summary>
        public virtual int DownloadStartFrameNum()
        {
            return 1; // 通知的标准是从1开始，但是有些模块可能是从0开始
        }

        /// <summary>
        /// 下载帧的大小
        /// </summary>
        public virtual int GetDownloadFirmwarePackageSize()
        {
            // The default frame size is 32. The resize calculation after the first frame counts
            // the rest of the image from the first frame's own length.
            return 32;
        }

        /// <summary>
        /// 通过MAC协议帧发送应用数据包
        /// </summary>
        public virtual bool SendPackage(byte[] content, MacProtocolFrameImplement.MacFrameType macFrameType)
        {
            return MacProtocolFrameHandler.SendProtocolFrame(content, macFrameType);
        }

        /// <summary>
        /// 通过MAC协议帧发送应用数据包, 强制需要提供发送使用的下载设备参数,统一管理协议处理层对象
        /// </summary>
        public virtual bool SendPackage(DeviceParameter downloadDevice, byte[] content, MacProtocolFrameImplement.MacFrameType macFrameType)
        {
            return MacProtocolFrameHandler.SendProtocolFrame(content, macFrameType, downloadDevice.BreakLength);
        }

        /// <summary>
        /// 通过MAC协议帧接收应用数据包
        /// </summary>
        public virtual ReceiveAppPackage ReceivePackage(int timeout, MacProtocolFrameImplement.MacFrameType macFrameType)
        {
            return MacProtocolFrameHandler.ReceiveProtocolFrame(timeout, macFrameType);
        }

        /// <summary>
        /// 处理发送帧和接收帧的过程
        /// </summary>
        public ReceiveAppPackage SendOrReceivePackage(byte[] content, int timeout, MacProtocolFrameImplement.MacFrameType macFrameType, int repeat = 0)
        {
            Console.WriteLine("enter " + content.Length.ToString());
            ReceiveAppPackage receivePackage = null;

            // The lock object is static, so one exchange at a time runs across all protocol
            // instances, and a reply cannot be read by another caller's receive.
            lock (rwLock)
            {
                // The timeout is set on the handler before the loop and is also passed to each
                // receive call.
                MacProtocolFrameHandler.SetReceiveTimeout(timeout);

                do
                {
                    //发送数据
                    //发送数据货物通过接收作为确认(不应该有失败需求)，发送失败的含义为通信异常
                    SendPackage(content, macFrameType);

                    //接收数据
                    receivePackage = ReceivePackage(timeout, macFrameType);
                    // A null package or one with a PackageNull ack counts as no answer; any other
                    // ack code, good or bad, ends the loop and goes back to the caller.
                    if (receivePackage != null && receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageNull)
                    {
                        break;
                    }

                    // repeat counts extra attempts, so repeat = 2 gives at most three send/receive
                    // rounds; after the last one the final package is returned as is, possibly
                    // null.
                    if (repeat > 0)
                    {
                        repeat--;
                        continue;
                    }
                    // 将数据处理交付调用者处理
                    break;
                } while (true);
            }

            Console.WriteLine("exit");
            return receivePackage;
        }

        /// <summary>
        /// 处理发送帧和接收帧的过程
        /// </summary>
        public ReceiveAppPackage SendOrReceivePackage(DeviceParameter downloadDevice, byte[] content, 
                                                                                         int timeout, 
                                                                                         MacProtocolFrameImplement.MacFrameType macFrameType, 
                                                                                         int repeat = 0)
        {
            // Same exchange as the overload above, except the send passes the device's BreakLength
            // to the MAC handler.
            Console.WriteLine("enter " + content.Length.ToString());
            ReceiveAppPackage receivePackage = null;

            lock (rwLock)
            {
                MacProtocolFrameHandler.SetReceiveTimeout(timeout);

                do
                {
                    //发送数据
                    //发送数据货物通过接收作为确认(不应该有失败需求)，发送失败的含义为通信异常
                    SendPackage(downloadDevice, content, macFrameType); 

                    //接收数据
                    receivePackage = ReceivePackage(timeout, macFrameType);
                    if (receivePackage != null && receivePackage.AckCode != ReceiveAppPackage.PackageAck.PackageNull)
                    {
                        break;
                    }

                    if (repeat > 0)
                    {
                        repeat--;
                        continue;
                    }
                    // 将数据处理交付调用者处理
                    break;
                } while (true);
            }

            Console.WriteLine("exit");
            return receivePackage;
        }

        /// <summary>
        /// 检查下载响应命令字是否匹配
        /// </summary>
        /// <param name="receivePackage"></param>
        /// <returns></returns>
        public virtual bool CheckDownloadResonseCommand(DeviceParameter downloadDevice, ReceiveAppPackage receivePackage)
        {
            return true;
        }

        /// <summary>
        /// (下载)响应是否合法
        /// </summary>
        public virtual bool CheckDownloadResponse(DeviceParameter downloadDevice, ReceiveAppPackage receivePackage, int sendFrame)
        {
            //(自)广播包不需要判断响应数据合法性
            if (downloadDevice.IsBroadcastDevice())
                return true;

            //(首包时需要)首先检查回复命令字是否匹配
            //有些模块在回复其它帧号回传帧时是直接通过的
            if (!CheckDownloadResonseCommand(downloadDevice, receivePackage))
            {
                return false;
            }

            //检查是否回发了正确的帧号
            var respFrameNumber = (short)(receivePackage.Package[0] << 8 | receivePackage.Package[1]);
            // The first two bytes of the reply are read as a big-endian signed frame number, e.g.
            // 0x00 0x05 gives 5; a number above the one just sent is rejected, while an equal or
            // lower one passes.
            if (respFrameNumber > sendFrame)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查相关的下载的文件是否合法(可能与具体设备相关,如文件必须存在某分区等)
        /// </summary>
        public virtual bool CheckDownloadFile(DeviceParameter downloadDevice, string[] fileArray)
        {
            return true;
        }

        #endregion

        #region 提供外部使用固件升级操作方法

        public void DownloadFirmware(byte[] firmwareContent, DeviceParameter downloadDevice, int repeatCount, int timeout, Action<int> callback)
        {
            Exception downloadExecption = null;

            try
            {
                //1.1获得固件大小的字节数组(4字节,网络字节序)
                byte[] fileSizeBytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(firmwareContent.Length));

                // The chunk size and start number are read through virtual calls, so a subclass
                // can change both the first-frame layout and the loop numbering.
                int downloadFirmwarePackageSize = this.GetDownloadFirmwarePackageSize();
                // The first frame is a 2-byte frame number followed by one full chunk of the
                // image; an image shorter than the chunk size makes the copy below throw, which is
                // caught and rethrown after exit.
                byte[] firstFrameBytes = new byte[downloadFirmwarePackageSize + 2];  // 0为起始的2字节位置
                int startFrameNum = this.DownloadStartFrameNum();
                byte[] startFrameNumBytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(startFrameNum));
                // HostToNetworkOrder plus GetBytes yields the 4 bytes in big-endian order on any
                // host, so bytes 2 and 3 are the low 16 bits, high byte first; start number 1
                // gives 0x00 0x01.
                Array.Copy(startFrameNumBytes, 2, firstFrameBytes, 0, 2);
                Array.Copy(firmwareContent, 0, firstFrameBytes, 2, downloadFirmwarePackageSize);

                //1.3进入固件下载模式
                this.EnterDownloadFirmwareMode(downloadDevice, firstFrameBytes, timeout, repeatCount);

                //1.4发送文件大小
                this.SendDownloadFirmwareInfor(downloadDevice, fileSizeBytes, timeout, repeatCount);

                //1.5.1计算应用发送帧总数
                timeout = downloadDevice.DownloadTimeout;
                // Rounds up: a 100-byte image with 32-byte chunks gives 3 full frames plus one of
                // 4 bytes, so 4 frames.
                int frameCount = firmwareContent.Length / downloadFirmwarePackageSize;
                if (0 < (firmwareContent.Length % downloadFirmwarePackageSize))
                {
                    frameCount++;
                }

                //1.5.2获得固件升级帧

                int originalLength = firmwareContent.Length;
                int index = 0;

                // frameCount can be recomputed inside the loop after the first frame, and the loop
                // condition reads the new value.
                for (int rece = 0; rece < frameCount; rece++)
                {
                    //1.5.2.1获得要传输的数据大小
                    //有可能是大包,也有可能是小包
                    int protocolDataFrameSize = Math.Min(originalLength, downloadFirmwarePackageSize);

                    //1.5.3开辟存储上（首）包的空间
                    //+2为增加帧号的大小
                    byte[] fileFrameBytes = new byte[protocolDataFrameSize + 2];
                    Array.Clear(fileFrameBytes, 0, fileFrameBytes.Length);

                    //1.5.4开头写入帧号，占据2字节
                    int frameNum = rece + this.DownloadStartFrameNum();
                    byte[] frameNumBytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(frameNum));
                    // Each frame number is rece plus the start number, written as 2 big-endian
                    // bytes like the first frame's.
                    Array.Copy(frameNumBytes, 2, fileFrameBytes, 0, 2);

                    //1.5.5帧号之后写入对应的固件升级的数据包
                    Array.Copy(firmwareContent, index, fileFrameBytes, 2, protocolDataFrameSize);

                    //1.5.6发送当前帧
                    ReceiveAppPackage ackPackage = this.SendUpgradeFirmwareFrame(downloadDevice, frameNum, fileFrameBytes, timeout, repeatCount);

                    // The chunk is sent and the reply checked, but the loop continues to the next
                    // frame whatever the check returns.
                    bool resp = this.CheckDownloadResponse(downloadDevice, ackPackage, frameNum);

                    //回复失败是否可以继续呢，从丢帧的情况来看是可以继续的

                    //1.5.7以百分比形式发送给UI进度条
                    int downLoadPercent = (rece + 1) * 100 / frameCount;
                    // Percent uses the frame count in force at this point, so after the first
                    // frame it comes from the initial count even if the size then changes; the
                    // last frame reports 100.
                    callback(downLoadPercent);

                    // index and originalLength move together, so index always points at the first
                    // unsent byte.
                    originalLength -= protocolDataFrameSize;
                    index += protocolDataFrameSize;

                    //第一个应用层数据包与后续应用层的数据包长度不同
                    if (0 == rece)
                    {
                        // The device may choose a different chunk size from its answer to the
                        // first frame; the remaining frames are then recounted with that size.
                        int newSize = this.GetDownloadFirmwarePackageNewSize(downloadDevice, ackPackage, frameNum);
                        if (newSize != downloadFirmwarePackageSize)
                        {
                            // Recount example: 100 bytes, first frame 32, new size 64 gives 68 /
                            // 64 + 1 = 2, and the remainder of 4 adds one, so 3 frames total: 32,
                            // 64 and 4 bytes.
                            downloadFirmwarePackageSize = newSize;
                            //减去第一包的大小后剩余的数据, 按后续包的大小分帧
                            frameCount = (firmwareContent.Length - protocolDataFrameSize) / downloadFirmwarePackageSize + 1;
                            if (0 < (firmwareContent.Length - protocolDataFrameSize) % downloadFirmwarePackageSize)
                            {
                                frameCount++;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is held so that exit mode runs first and the error then reaches
                // the caller.
                downloadExecption = e;
            }
            finally
            {
                // 1.6退出固件下载模式
                this.ExitDownloadFirmwareMode(downloadDevice, timeout, repeatCount);
            }

            // 前面的下载固件过程中断的情况下，抛出暴露给调用者的异常错误
            if (downloadExecption != null)
            {
                // Reached only when a step above threw; the finally exit call has already run,
                // with the device's DownloadTimeout if the failure came after the size info step.
                throw downloadExecption;
            }
        }

        #endregion


        #region 构造应用协议帧的公共方法

        /// <summary>
        /// 组装应用协议帧数据(唯一性格式 - 地址 数据域长度 命令字 数据域)
        /// </summary>
        protected byte[] PackApplicationPackage(byte address, byte cmd, byte[] content)
        {
            //计算整个数据包的大小
            int length;
            // A null content gives a 3-byte header-only packet with a data length of 0.
            if (content == null)
            {
                length = 3;
            }
            else
            {
                length = 3 + content.Length;
            }

            byte[] applicationPackage = new byte[length];
            applicationPackage[0] = address;
            // Byte 1 holds only the data length, not counting the 3 header bytes; address 0x01,
            // cmd 0x10 and 2 content bytes give 01 02 10 c0 c1.
            applicationPackage[1] = (byte)(length - 3);   //实际数据域的大小
            applicationPackage[2] = cmd;
            if (null != content)
            {
                Array.Copy(content, 0, applicationPackage, 3, content.Length);
            }

            return applicationPackage;
        }

        #endregion
    }
}
