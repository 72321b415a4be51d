using System;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Handled exception 
	/// </summary>
	internal class XlsToDbException : Exception
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public XlsToDbException()
		{ }

		/// <summary>
		/// Exception handling with message
		/// </summary>
		/// <param name="message">Text message</param>
		public XlsToDbException(string message) : base(message)
		{ }

		/// <summary>
		/// Exception handling with message and inner exception
		/// </summary>
		/// <param name="message">Text message</param>
		/// <param name="innerException">Inner exception</param>
		public XlsToDbException(string message, Exception innerException) : base(message, innerException)
		{ }
	}
}
