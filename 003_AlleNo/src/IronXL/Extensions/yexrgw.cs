/*
 * Static accessor whose Instance getter throws PlatformNotSupportedException instead of returning
 * a yexrgv.
 */
using IronXL.Extensions;
using System;

namespace IronXL.Extensions
{
    internal static class yexrgw
    {
        public static yexrgv Instance
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }
    }
}
