/*
 * Declares a sealed exception type visible only inside this assembly.
 */
using System;

namespace IronXL.Extensions
{
    #region Internal

    internal sealed class ExtensionException : Exception
    {
        /// <summary>
        /// Sets no message or inner exception.
        /// </summary>
        public ExtensionException()
        { }
    }
    #endregion
}
