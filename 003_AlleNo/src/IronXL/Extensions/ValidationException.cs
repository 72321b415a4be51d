using System;

namespace IronXL.Extensions
{
    /// <exclude />
    internal sealed class ValidationException : Exception
    {
        #region ctors
        /// <exclude />
        public ValidationException(string message)
            : base(message)
        {
        }
        #endregion
    }
}
