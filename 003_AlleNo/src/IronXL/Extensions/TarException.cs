/*
 * Tar-specific exception derived from ArchiveException. Each constructor passes its message and
 * inner exception to the base unchanged.
 */
using System;

namespace IronXL.Extensions
{
    internal class TarException : ArchiveException
    {
        public TarException()
        {
        }
        public TarException(string message)
            : base(message)
        {
        }
        public TarException(string message, Exception a)
            : base(message, a)
        {
        }
    }
}
