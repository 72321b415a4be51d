/*
 * Defines an exception whose StackTrace and Text both return the message, so stack-trace output
 * shows the message instead of call frames; a static helper constructs and throws it in one call.
 */
using System;

namespace IronXL.Extensions
{
    /// <exclude />
    internal sealed class InternalException : Exception
    {
        #region static
        /// <exclude />
        public static void Throw(string message)
        {
            // This method never returns normally.
            throw new InternalException(message);
        }
        #endregion
        #region ctors
        /// <exclude />
        public InternalException()
            : base()
        {
        }

        /// <exclude />
        public InternalException(string message)
            : base(message)
        {
        }
        #endregion
        /// <exclude />
        public byte[] Payload => null;

        #region overrides
        /// <exclude />
        public override string StackTrace => Message;
        #endregion
        /// <exclude />
        public string Text => Message;
    }
}
