/*
 * Raises an ExcelException whose message is the given text placed between two strings from
 * qqytdy.bvtfwe.
 */
using System;

namespace AlleNo.Extensions
{
    sealed class WrappedMessageException : ExcelException
    {
        public WrappedMessageException(string inner_exception_message) : base(qqytdy.bvtfwe(495431) + inner_exception_message + qqytdy.bvtfwe(495530))
        {
        }

        /// <summary>
        /// Here the message is passed on unwrapped, together with the inner exception.
        /// </summary>
        public WrappedMessageException(string inner_exception_message, Exception inner_exception) : base(inner_exception_message, inner_exception)
        {
        }
    }
}
