using System;

namespace SmartKeyTool.ProtocolHandle
{
    /// <summary>
    /// Carries only a message; no error code is attached.
    /// </summary>
    class CommunicationException : ApplicationException
    {

        /// <summary>
        /// exception with message
        /// </summary>
        /// <param name="message">message</param>
        public CommunicationException(string message)
            : base(message)
        {
        }
    }
}
