using System;

namespace NPOI.OpenXml4Net.Exceptions
{
	/// <summary>
	/// exception for indicating that a document has an invalid format; this is
	/// unrecoverable, and indicates that some assumption in the classes has been
	/// incorrect.
	/// </summary>
	internal class InvalidFormatException : OpenXml4NetException
	{

		/// <summary>
		/// constructs an InvalidFormatException with the specified message
		/// </summary>
		/// <param name="message">the message describing what caused the exception</param>
		public InvalidFormatException(String message)
			: base(message)
		{
		}

		/// <summary>
		/// constructs an InvalidFormatException with the specified message and inner exception
		/// </summary>
		/// <param name="message">the message describing what caused the exception</param>
		/// <param name="innerException">the exception that caused this excpetion to be thrown</param>
		public InvalidFormatException(String message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
