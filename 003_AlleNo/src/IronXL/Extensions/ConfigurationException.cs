using System;

namespace IronXL.Extensions
{
    /// <exclude />
    internal sealed class ConfigurationException : Exception
    {
        #region ctors
        /// <exclude />
        public ConfigurationException(string message)
            : base(message)
        {
        }
        #endregion
    }
}
