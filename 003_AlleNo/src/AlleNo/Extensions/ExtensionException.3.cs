/*
 * Base exception for the extensions namespace; its constructors pass the message and inner
 * exception straight to Exception.
 */
using System;

namespace AlleNo.Extensions
{
	internal class ExtensionException : Exception
	{
		public ExtensionException()
		{
		}

		public ExtensionException(string message)
			: base(message)
		{
		}

		public ExtensionException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
