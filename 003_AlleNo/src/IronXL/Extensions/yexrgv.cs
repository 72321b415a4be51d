/*
 * Disposable type whose public constructor throws PlatformNotSupportedException, so new yexrgv()
 * fails; Size's getter and setter, both BeginContainer overloads and Save throw the same way.
 * BeginContainer's declared return type links it to yexrgu, and Dispose is empty, so disposing
 * raises nothing.
 */
using IronXL.Extensions;
using System;
using System.Drawing;

namespace IronXL.Extensions
{
    internal sealed class yexrgv : IDisposable
    {
        public yexrgv()
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);

        }

        public Size Size
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
            set
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
        public yexrgu BeginContainer(yexrhe dstRect, Rectangle self)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public yexrgu BeginContainer(IntPtr dstRect, Rectangle self)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public void Dispose()
        {
        }
        public void Save()
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
    }
}
