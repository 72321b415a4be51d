/*
 * ExtensionException subtype with no parameterless constructor, so every instance must be created
 * with a message.
 */
using System;

namespace AlleNo.Extensions
{
	internal class ExtensionStateException : ExtensionException
	{
		public ExtensionStateException(string message)
			: base(message)
		{
		}

		public ExtensionStateException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
