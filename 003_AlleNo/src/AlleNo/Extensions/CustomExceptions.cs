/*
 * Declares three internal exception types with no state or logic of their own; each constructor
 * only passes the message and any inner exception on to its base.
 */
using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Derives from CollectionException, so a catch for that base type also catches this one.
    /// </summary>
    internal class CollectionNotFoundException : CollectionException
    {
        public CollectionNotFoundException(string message)
            : base(message)
        {
        }

        public CollectionNotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Also a CollectionException subtype, caught by the same base handlers.
    /// </summary>
    internal class CollectionTooBigException : CollectionException
    {
        public CollectionTooBigException(string message)
            : base(message)
        {
        }

        public CollectionTooBigException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Derives straight from Exception rather than NullReferenceException, so a catch for the
    /// built-in type won't catch it.
    /// </summary>
    internal class NullReferenceExtendedException : Exception
    {
        public NullReferenceExtendedException()
        {
        }

        public NullReferenceExtendedException(string message)
            : base(message)
        {
        }

        public NullReferenceExtendedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
