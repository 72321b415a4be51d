/*
 * Hands out unmanaged HGlobal memory and keeps released blocks for reuse instead of freeing them,
 * so repeated requests of similar sizes can skip a new native allocation. Allocate and Release are
 * paired: a pointer from Allocate goes back through Release, which either marks a pooled block
 * free or frees an unpooled pointer directly. Trim frees every block currently marked free. All
 * counters and the block list are guarded by one lock on the list itself, and the statistics
 * properties take that same lock.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace AlleNo.Extensions
{
    internal static class UnmanagedMemoryPool
    {
        public static int MaxPooledBlocks
        {
            get
            {
                int result;
                lock (UnmanagedMemoryPool.blocks)
                {
                    result = UnmanagedMemoryPool.maxPooledBlocks;
                }
                return result;
            }
            set
            {
                lock (UnmanagedMemoryPool.blocks)
                {
                    // Clamped to 1 through 27, so setting 0 stores 1 and setting 100 stores 27.
                    // The limit caps how many pooled blocks are handed out at once, not how many
                    // blocks the list holds.
                    UnmanagedMemoryPool.maxPooledBlocks = Math.Max(1, Math.Min(27, value));
                }
            }
        }

        public static int BlockCount
        {
            get
            {
                int result;
                lock (UnmanagedMemoryPool.blocks)
                {
                    result = UnmanagedMemoryPool.blockCount;
                }
                return result;
            }
        }

        public static int BlocksInUse
        {
            get
            {
                int result;
                lock (UnmanagedMemoryPool.blocks)
                {
                    result = UnmanagedMemoryPool.blocksInUse;
                }
                return result;
            }
        }

        public static int FreeBlocks
        {
            get
            {
                int result;
                lock (UnmanagedMemoryPool.blocks)
                {
                    // Computed on each read rather than stored: the blocks in the list that are
                    // not currently handed out.
                    result = UnmanagedMemoryPool.blockCount - UnmanagedMemoryPool.blocksInUse;
                }
                return result;
            }
        }

        public static int TotalBytes
        {
            get
            {
                int result;
                lock (UnmanagedMemoryPool.blocks)
                {
                    // Sum of Size over every pooled block, whether in use or free; allocations
                    // that bypass the pool are not counted.
                    result = UnmanagedMemoryPool.totalBytes;
                }
                return result;
            }
        }

        public static int MaxBlockSize
        {
            get
            {
                return UnmanagedMemoryPool.maxBlockSize;
            }
            set
            {
                UnmanagedMemoryPool.maxBlockSize = value;
            }
        }

        public static int MinBlockSize
        {
            get
            {
                return UnmanagedMemoryPool.minBlockSize;
            }
            set
            {
                UnmanagedMemoryPool.minBlockSize = value;
            }
        }

        /// <summary>
        /// Returns a pointer to at least size bytes. A reused block may be larger than requested,
        /// so a free 4096-byte block can satisfy a request for 1000.
        /// </summary>
        public static IntPtr Allocate(int size)
        {
            lock (UnmanagedMemoryPool.blocks)
            {
                // Once maxPooledBlocks blocks are out, further requests bypass the pool. With a
                // limit of 4 and 4 in use, a fifth call gets a plain untracked allocation.
                if (UnmanagedMemoryPool.blocksInUse >= UnmanagedMemoryPool.maxPooledBlocks)
                {
                    return Marshal.AllocHGlobal(size);
                }
                // Sizes outside minBlockSize..maxBlockSize are never pooled.
                if (size > UnmanagedMemoryPool.maxBlockSize || size < UnmanagedMemoryPool.minBlockSize)
                {
                    return Marshal.AllocHGlobal(size);
                }
                // No free block exists, so a new one is appended and counted as in use
                // immediately.
                if (UnmanagedMemoryPool.blockCount == UnmanagedMemoryPool.blocksInUse)
                {
                    IntPtr pointer = Marshal.AllocHGlobal(size);
                    UnmanagedMemoryPool.blocks.Add(new UnmanagedMemoryPool.Block(pointer, size));
                    UnmanagedMemoryPool.blockCount++;
                    UnmanagedMemoryPool.blocksInUse++;
                    UnmanagedMemoryPool.totalBytes += size;
                    return pointer;
                }
                // First fit: the earliest free block that is large enough is reused without
                // reallocating.
                for (int i = 0; i < UnmanagedMemoryPool.blockCount; i++)
                {
                    UnmanagedMemoryPool.Block block = UnmanagedMemoryPool.blocks[i];
                    if (block.IsFree && block.Size >= size)
                    {
                        block.IsFree = false;
                        UnmanagedMemoryPool.blocksInUse++;
                        return block.Pointer;
                    }
                }
                // Every free block was too small, so the first free one is freed and replaced by a
                // block of the requested size. The remove and add leave blockCount unchanged
                // overall.
                for (int j = 0; j < UnmanagedMemoryPool.blockCount; j++)
                {
                    UnmanagedMemoryPool.Block block2 = UnmanagedMemoryPool.blocks[j];
                    if (block2.IsFree)
                    {
                        Marshal.FreeHGlobal(block2.Pointer);
                        UnmanagedMemoryPool.blocks.RemoveAt(j);
                        UnmanagedMemoryPool.blockCount--;
                        UnmanagedMemoryPool.totalBytes -= block2.Size;
                        IntPtr pointer2 = Marshal.AllocHGlobal(size);
                        UnmanagedMemoryPool.blocks.Add(new UnmanagedMemoryPool.Block(pointer2, size));
                        UnmanagedMemoryPool.blockCount++;
                        UnmanagedMemoryPool.totalBytes += size;
                        UnmanagedMemoryPool.blocksInUse++;
                        return pointer2;
                    }
                }
                // Reached only when neither loop finds a free block.
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// A pooled pointer is only marked free and keeps its memory. A pointer not found in the
        /// list is treated as an unpooled allocation and freed at once.
        /// </summary>
        public static void Release(IntPtr pointer)
        {
            lock (UnmanagedMemoryPool.blocks)
            {
                for (int i = 0; i < UnmanagedMemoryPool.blockCount; i++)
                {
                    if (UnmanagedMemoryPool.blocks[i].Pointer == pointer)
                    {
                        UnmanagedMemoryPool.blocks[i].IsFree = true;
                        UnmanagedMemoryPool.blocksInUse--;
                        return;
                    }
                }
                Marshal.FreeHGlobal(pointer);
            }
        }

        public static int Trim()
        {
            int result;
            lock (UnmanagedMemoryPool.blocks)
            {
                int num = 0;
                // Walks backwards so that RemoveAt does not shift entries that have not been
                // visited yet.
                for (int i = UnmanagedMemoryPool.blockCount - 1; i >= 0; i--)
                {
                    if (UnmanagedMemoryPool.blocks[i].IsFree)
                    {
                        Marshal.FreeHGlobal(UnmanagedMemoryPool.blocks[i].Pointer);
                        UnmanagedMemoryPool.totalBytes -= UnmanagedMemoryPool.blocks[i].Size;
                        UnmanagedMemoryPool.blocks.RemoveAt(i);
                        num++;
                    }
                }
                // Subtracted once after the loop; the result is the number of blocks freed.
                UnmanagedMemoryPool.blockCount -= num;
                result = num;
            }
            return result;
        }


        private static int maxPooledBlocks;


        private static int blockCount;

        private static int blocksInUse;

        private static int totalBytes;

        private static int maxBlockSize;

        private static int minBlockSize;

        /// <summary>
        /// Shared list of pooled blocks, and also the object that every member locks on.
        /// </summary>
        private static List<UnmanagedMemoryPool.Block> blocks;

        private class Block
        {
            public Block(IntPtr pointer, int size)
            {
                this.Pointer = pointer;
                this.Size = size;
                // New blocks start in use because they are created only to be handed out by
                // Allocate.
                this.IsFree = false;
            }

            public IntPtr Pointer;

            public int Size;

            public bool IsFree;
        }
    }
}
