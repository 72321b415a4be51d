/*
 * Wraps a Workbook in an SSLauncher, keeping it in a readonly field read through a property, next
 * to a flag and a shared lookup of per-type factories.
 */
using System;
using AlleNo.Extensions.CS;

namespace AlleNo.Extensions
{
    internal class SSLauncher
    {
        /// <summary>
        /// Volatile, so every thread reads the latest lookup reference assigned; each entry maps a
        /// Type to a function that builds an SSLauncher from a Workbook.
        /// </summary>
        private static volatile ConcurrentLookup<Type, Func<Workbook, SSLauncher>> _Launcher;

        /// <summary>
        /// Underlying workbook
        /// </summary>
        internal readonly Workbook _innerWorkbook;
        /// <summary>
        /// Defaults to false when an SSLauncher is constructed.
        /// </summary>
        internal bool hasBeenOpenedBySSLauncher;

        internal SSLauncher(Workbook _innerWorkbook)
        {
            this._innerWorkbook = _innerWorkbook;
        }

        /// <summary>
        /// Accesses the underlying workbook
        /// </summary>
        public Workbook innerWorkbook => _innerWorkbook;
    }
}
