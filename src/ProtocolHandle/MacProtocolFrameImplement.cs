/*
 * Abstract base for a framed transport: callers send byte payloads tagged with a frame type, read
 * answers back as ReceiveAppPackage, and open or close the link through an untyped handle object.
 * Subclasses supply all of the behaviour, and the public delegate field lets a holder be told of
 * connect and disconnect changes.
 */
using System;

namespace SmartKeyTool.ProtocolHandle
{
    public abstract class MacProtocolFrameImplement
    {
        /// <summary>
        /// Frame kinds that callers pass to the send and receive methods so a subclass can choose
        /// how to wrap or read the payload; every value is fixed explicitly.
        /// </summary>
        public enum MacFrameType
        {
            DaliNormalCmd = 0,
            DaliNormalNoAnswerCmd = 1,
            DaliUpgradeCmd = 2,
            Dmx512Cmd = 3,
            RDMNormalCmd = 4,
            RDMSearchCmd = 5,
            RDMFactoryCmd = 6,
            RDMUpdateCmd = 7,
            RDMBroadcastNormalCmd = 8,
            LEDCodeCmd = 9,
            LEDCodeUpgradeCmd = 10,
        };

        public enum MacPhyLayerStatus
        {
            Connect = 0,
            Disconnect = 1,
        };

        public delegate void MacProtocolPhyLayerStatusHandle(Object handle, MacProtocolFrameImplement.MacPhyLayerStatus status);
        public MacProtocolPhyLayerStatusHandle macProtocolPhyLayerStatusHandle;
    
        #region Abstract Interface

        //Send Mac Frame
        public abstract bool SendProtocolFrame(byte[] content, MacFrameType macFrameType);
        /// <summary>
        /// Same as the two-argument send, plus a break length byte for the subclass to apply.
        /// </summary>
        public abstract bool SendProtocolFrame(byte[] content, MacFrameType macFrameType, byte breakLength);

        //Receive Mac Frame
        public abstract ReceiveAppPackage ReceiveProtocolFrame(int timeout,  MacFrameType macFrameType);
      
        //Set Receive Timetout
        public abstract void SetReceiveTimeout(int timeout);

        //Connect & Disconnect;
        public abstract void Connect(Object handle);
        public abstract void Disconnect(Object handle);
        public abstract bool CheckConnect(Object handle);
        
        #endregion
    }
}
