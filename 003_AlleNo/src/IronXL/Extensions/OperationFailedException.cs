using System;

namespace IronXL.Extensions
{
    /// <exclude />
    internal sealed class OperationFailedException : Exception
    {
        #region ctors
        /// <exclude />
        public OperationFailedException(string message)
            : base(message)
        {
        }
        #endregion
    }
}
