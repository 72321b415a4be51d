/*
 * Raised with the LicenseNotFound code and carries the readers that were consulted, so a handler
 * can inspect them.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed class hknyts : hknytt
    {
        private IEnumerable<hknywj> readers;

        public IEnumerable<hknywj> Readers
        {
            get
            {
                return this.readers;
            }
        }

        /// <summary>
        /// The readers sequence is stored as given, without copying; null is rejected.
        /// </summary>
        public hknyts(IEnumerable<hknywj> readers) : base(hknzax.LicenseNotFound)
        {
            if (readers == null)
            {
                throw new ArgumentNullException("readers");
            }
            this.readers = readers;
        }
    }
}
