/*
 * Derives directly from Exception, outside the ExtensionException hierarchy, and offers the same
 * three constructors that hand their arguments to the base.
 */
using System;

namespace AlleNo.Extensions
{
	internal class InternalExtensionException : Exception
	{
		public InternalExtensionException()
		{
		}

		public InternalExtensionException(string message)
			: base(message)
		{
		}

		public InternalExtensionException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
