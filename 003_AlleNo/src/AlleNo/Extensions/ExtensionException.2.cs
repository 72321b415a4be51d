/*
 * A plain Exception subclass whose three constructors only pass their arguments to the base class.
 */
using System;

namespace AlleNo.Extensions
{
    internal class ExtensionException : Exception
	{
		public ExtensionException()
		{
		}

		public ExtensionException(string message) : base(message)
		{
		}

		public ExtensionException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
