using System;

namespace IronXL.Extensions
{
    /// <exclude />
    internal sealed class InvalidInputException : Exception
    {
        #region ctors
        /// <exclude />
        public InvalidInputException(string message)
            : base(message)
        {
        }
        #endregion
    }
}
