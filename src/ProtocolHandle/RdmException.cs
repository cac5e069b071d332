using System;

namespace SmartKeyTool.ProtocolHandle
{
	/// <summary>
	/// The message is the enum member name, for example "RESPONSE_TYPE_NACK_REASON".
	/// </summary>
	public class RdmException : ApplicationException
	{
		public RdmException(AckError ackError) : 
			base(ackError.ToString())
		{
		}

		public enum AckError
		{
			RESPONSE_TYPE_ACK_TIMER = 1,		/*!< Response is an ACK TIMER. */
			RESPONSE_TYPE_NACK_REASON = 2,		/*!< Response is a NACK. */
			RESPONSE_TYPE_ACK_OVERFLOW = 3,		/*!< Response is a partial or queued response. */
            /// <summary>
            /// Takes the implicit value 4.
            /// </summary>
            RESPONSE_TYPE_ACK_UNKNOW
		};
	}	
}
