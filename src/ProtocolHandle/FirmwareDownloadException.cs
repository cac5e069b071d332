/*
 * Exception for firmware download failures that carries only a message.
 */
using System;

namespace SmartKeyTool.ProtocolHandle
{
    public class FirmwareDownloadException : ApplicationException
    {
        public FirmwareDownloadException(string message) :
            base(message)
        {
        }
    }
}
