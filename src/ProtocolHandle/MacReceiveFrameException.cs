/*
 * Exception that carries a frame-receive failure category from ExceptionType along with an
 * optional message. Constructors given no code default to UnKnowError, and ExceptionCode stays
 * settable after construction, so a handler can reclassify the exception.
 */
using System;

namespace SmartKeyTool.ProtocolHandle
{
    [Serializable]
    class MacReceiveFrameException : ApplicationException
    {
        private ExceptionType exceptionCode;

        public ExceptionType ExceptionCode
        {
            get
            {
                return exceptionCode;
            }
            set
            {
                exceptionCode = value;
            }
        }


        public MacReceiveFrameException()
            : base()
        {
            // With no code from the caller, the category falls back to UnKnowError, the last enum
            // member.
            ExceptionCode = ExceptionType.UnKnowError;
        }


        public MacReceiveFrameException(string message)
            : base(message)
        {
            ExceptionCode = ExceptionType.UnKnowError;
        }


        public MacReceiveFrameException(ExceptionType exceptionCode)
            : base()
        {
            this.exceptionCode = exceptionCode;
        }

        public MacReceiveFrameException(string message, ExceptionType exceptionCode)
            : base(message)
        {
            this.exceptionCode = exceptionCode;
        }

        /// <summary>
        /// Explicit values 0 to 5 keep each category's integer fixed even if members are reordered.
        /// </summary>
        public enum ExceptionType
        {
            ReceiveError = 0,
            ConflictError = 1,
            InvalidTypeError = 2,
            PHYCommunicationError = 3,
            NoRespondError = 4,
            UnKnowError = 5
        }
    }
}   
