using System;

namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// Carries a protocol error category alongside the message so callers can tell timeouts and
	/// checksum failures apart.
	/// </summary>
	public class DNPException : Exception
	{
		public enum ErrorEnum
		{
			GenericError,
			ReadTimeout,
			WriteTimeout,
			ReadError,
			WriteError,
			ChecksumError,
		}

		private ErrorEnum errorCode;

		/// <summary>
		/// Construct an exception with the generic error code
		/// </summary>
		/// <param name="msg">Error Message</param>
		public DNPException(string msg) : base(msg)
		{
			errorCode = ErrorEnum.GenericError;
		}

		/// <summary>
		/// Construct an exception with specific error code
		/// </summary>
		/// <param name="msg">Error Message</param>
		/// <param name="errorCode">Error code</param>
		public DNPException(string msg, ErrorEnum errorCode) : base(msg)
		{
			this.errorCode = errorCode;
		}

		/// <summary>
		/// Get the error code
		/// </summary>
		public ErrorEnum ErrorCode
		{
			get { return errorCode; }
		}

		/// <summary>
		/// generate util exception string
		/// </summary>
		public override string Message
		{
			// Appends the error category name to the message, so displayed text always ends with
			// ":" and the enum name.
			get { return base.Message + ":" + errorCode; }
		}
	}
}
