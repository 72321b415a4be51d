/*
 * Derives from pmjcvm; both constructors only forward the message and inner exception to its
 * constructors.
 */
using System;

namespace AlleNo.Extensions
{
    internal class InvalidInputException : pmjcvm
    {
        public InvalidInputException(string message) : base(message)
        {
        }
        
		public InvalidInputException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
