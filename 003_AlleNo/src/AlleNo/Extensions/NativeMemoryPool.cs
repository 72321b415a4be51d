/*
 * Pools unmanaged memory from Marshal.AllocHGlobal so that released blocks can be reused instead
 * of reallocated. Allocate hands out a tracked block when the request lies in MinByte..MaxByte and
 * fewer than MaxPoolSize tracked blocks are in use; any other request gets an untracked block.
 * Release marks a tracked pointer as reusable but frees an untracked one at once. Recover frees
 * every released tracked block. The counters and the list are shared static state guarded by
 * locking on storages.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AlleNo.Extensions
{
    static class NativeMemoryPool
    {
        /// <summary>
        /// Clamped to 0..65535 by MaxPoolSize. At its default of zero nothing is pooled, because
        /// freeIndex &lt; pools cannot hold.
        /// </summary>
        private static int pools;
        /// <summary>
        /// Number of tracked blocks in storages, whether in use or released.
        /// </summary>
        private static int busyIndex = 0;
        /// <summary>
        /// Counts tracked blocks currently handed out. It rises on each pooled allocation or reuse
        /// and falls on Release, so PendingCount gives the released blocks waiting for reuse.
        /// </summary>
        private static int freeIndex = 0;
        /// <summary>
        /// Total bytes of all tracked blocks. A reused block still counts at its original size.
        /// </summary>
        private static int np = 0;
        private static int nfp = 0;
        private static int minBytes = 0;
        private static List<PoolBlock> storages = new List<PoolBlock>();

        public static int MaxPoolSize
        {
            get
            {
                lock (storages)
                {
                    return pools;
                }
            }
            set
            {
                lock (storages)
                {
                    pools = Math.Max(0, Math.Min(0xFFFF, value));
                }
            }
        }

        public static int BusyCount
        {
            get
            {
                lock (storages)
                {
                    return busyIndex;
                }
            }
        }

        public static int FreeCount
        {
            get
            {
                lock (storages)
                {
                    return freeIndex;
                }
            }
        }

        public static int PendingCount
        {
            get
            {
                lock (storages)
                {
                    return busyIndex - freeIndex;
                }
            }
        }

        public static int ByteUsage
        {
            get
            {
                lock (storages)
                {
                    return np;
                }
            }
        }

        public static int MaxByte
        {
            get
            {
                return nfp;
            }
            set
            {
                nfp = value;
            }
        }

        public static int MinByte
        {
            get
            {
                return minBytes;
            }
            set
            {
                minBytes = value;
            }
        }

        public static IntPtr Allocate(int Byte)
        {
            lock (storages)
            {
                if (freeIndex < pools && Byte <= nfp && Byte >= minBytes)
                {
                    if (busyIndex == freeIndex)
                    {
                        IntPtr b = Marshal.AllocHGlobal(Byte);
                        busyIndex += 1;
                        freeIndex += 1;
                        np += Byte;
                        storages.Add(new PoolBlock(b, Byte));
                        return b;
                    }
                    // Reuses the first released block that is big enough, which may be larger than
                    // requested. For example, a released 100-byte block serves Allocate(64), and
                    // np stays at 100.
                    for (int n = 0; n < busyIndex; n += 1)
                    {
                        PoolBlock s = storages[n];
                        if (s.isFreed && s.Byte >= Byte)
                        {
                            s.isFreed = false;
                            freeIndex += 1;
                            return s.StoragePointer;
                        }
                    }
                    // No released block fits, so the first released one is freed and replaced by a
                    // new block of the requested size. For example, with a released 100-byte
                    // block, Allocate(200) takes np from 100 to 200.
                    for (int i = 0; i < busyIndex; i += 1)
                    {
                        PoolBlock s = storages[i];
                        if (s.isFreed)
                        {
                            Marshal.FreeHGlobal(s.StoragePointer);
                            np -= s.Byte;
                            storages.RemoveAt(i);
                            busyIndex -= 1;
                            IntPtr mc = Marshal.AllocHGlobal(Byte);
                            busyIndex += 1;
                            freeIndex += 1;
                            np += Byte;
                            storages.Add(new PoolBlock(mc, Byte));
                            return mc;
                        }
                    }
                    return IntPtr.Zero;
                }
                // Requests outside the pool's limits get an untracked block. The PoolBlock only
                // wraps the pointer and is not stored, so Release later frees this pointer
                // directly.
                return new PoolBlock(Marshal.AllocHGlobal(Byte), Byte).StoragePointer;
            }
        }

        public static void Release(IntPtr Point)
        {
            lock (storages)
            {
                // Only tracked pointers match here. A matched block stays allocated and becomes
                // available to Allocate again.
                for (int i = 0; i < busyIndex; i += 1)
                {
                    if (storages[i].StoragePointer == Point)
                    {
                        freeIndex -= 1;
                        storages[i].isFreed = true;
                        return;
                    }
                }
                Marshal.FreeHGlobal(Point);
            }
        }

        public static int Recover()
        {
            lock (storages)
            {
                int nIndex = 0;
                // Walks backwards so that RemoveAt does not shift entries still to be visited.
                // freeIndex is left unchanged because Release already took released blocks off it.
                for (int i = busyIndex - 1; i >= 0; i -= 1)
                {
                    if (storages[i].isFreed)
                    {
                        Marshal.FreeHGlobal(storages[i].StoragePointer);
                        np -= storages[i].Byte;
                        storages.RemoveAt(i);
                        nIndex += 1;
                    }
                }
                busyIndex -= nIndex;
                return nIndex;
            }
        }

        /// <summary>
        /// One tracked allocation: its pointer, its size in bytes, and whether Release has returned
        /// it.
        /// </summary>
        private class PoolBlock
        {
            public IntPtr StoragePointer;
            public int Byte;
            public bool isFreed;
            public PoolBlock(IntPtr pointer, int size)
            {
                StoragePointer = pointer;
                Byte = size;
                isFreed = false;
            }
        }
    }
}
