/*
 * Derives from pmjcvm; its two constructors pass the message and inner exception straight to the
 * base.
 */
using System;

namespace AlleNo.Extensions
{
	internal class InvalidStateException : pmjcvm
	{
		public InvalidStateException(string message) : base(message)
		{
		}

		public InvalidStateException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
