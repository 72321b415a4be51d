/*
 * ExtensionException subtype whose one-argument constructor places the message between two values
 * returned by dxrdqr.kfvkop.
 */
using System;

namespace AlleNo.Extensions
{
	internal class ExtensionMessageException : ExtensionException
	{
		public ExtensionMessageException(string message)
			: base(dxrdqr.kfvkop(5116) + message + dxrdqr.kfvkop(5001))
		{
		}

		/// <summary>
		/// This overload passes the message through without that framing.
		/// </summary>
		public ExtensionMessageException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
