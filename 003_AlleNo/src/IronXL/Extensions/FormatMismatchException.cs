using System;

namespace IronXL.Extensions
{
    /// <exclude />
    internal sealed class FormatMismatchException : Exception
    {
        #region ctors
        /// <exclude />
        public FormatMismatchException(string message)
            : base(message)
        {
        }
        #endregion
    }
}
