/*
 * Disposable type whose HeaderSignature getter and all three Save overloads throw
 * PlatformNotSupportedException, while its internal constructor and Dispose do nothing. Because
 * Dispose is empty, a using block around an instance ends without error; only the other members
 * fail.
 */
using IronXL.Extensions;
using System;

namespace IronXL.Extensions
{
    internal sealed class yexrgu : IDisposable
    {
        internal yexrgu()
        {
        }

        public yexrhe HeaderSignature
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        public void Dispose()
        {
        }
        public void Save()
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);

        }

        public void Save(yexrhe container)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);

        }
        public void Save(IntPtr native)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);

        }
    }
}
