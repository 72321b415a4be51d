/*
 * ExtensionException subtype that adds no state and only hands the message and inner exception to
 * its base.
 */
using System;

namespace AlleNo.Extensions
{
	internal class ExtensionOperationException : ExtensionException
	{
		public ExtensionOperationException(string message)
			: base(message)
		{
		}

		public ExtensionOperationException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
