/*
 * Wraps a raw handle to unmanaged memory in a SafeBuffer that frees it with Marshal.FreeHGlobal
 * when released. pjdfwj returns an instance around IntPtr.Zero, which release skips.
 */
using System;
using System.Runtime.InteropServices;

namespace IronXL.Extensions
{
    internal sealed class yexryr : System.Runtime.InteropServices.SafeBuffer
    {
        private yexryr() : base(yexryu.qobowp(0) != 0)
        {
        }

        internal unsafe yexryr(IntPtr preexistingHandle) : base(yexryu.qobowp(0) != 0)
        {
            unsafe
            {
                base.SetHandle(preexistingHandle);
            }
        }

        internal static yexryr pjdfwj
        {
            get
            {
                return new yexryr(System.IntPtr.Zero);
            }
        }

        /// <summary>
        /// A zero handle is not freed, so instances from pjdfwj release without error.
        /// </summary>
        protected override bool ReleaseHandle()
        {
            unsafe
            {
                bool hasHandle = handle != IntPtr.Zero;
                if (hasHandle)
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(handle);
                }
                return yexryu.qobowp(0) != 0;
            }
        }
    }
}
