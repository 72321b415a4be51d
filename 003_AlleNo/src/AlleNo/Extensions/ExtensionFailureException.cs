/*
 * Derives from Exception rather than ExtensionException, so a catch for ExtensionException does
 * not catch this type.
 */
using System;

namespace AlleNo.Extensions
{
	internal class ExtensionFailureException : Exception
	{
		public ExtensionFailureException()
		{
		}

		public ExtensionFailureException(string message)
			: base(message)
		{
		}

		public ExtensionFailureException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
