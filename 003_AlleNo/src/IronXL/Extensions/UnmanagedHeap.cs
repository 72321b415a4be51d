namespace IronXL.Extensions
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;

    /// <summary>
    /// Memory management for unmanaged pointers allocated through <see cref="Marshal"/>.
    /// </summary>
    internal static class UnmanagedHeap
    {

        private static int maxUsedChunks;

        private static int totalChunks;

        private static int usedChunks;

        private static int allocatedBytes;

        private static int maxChunkSize;

        private static int minChunkSize;

        private static System.Collections.Generic.List<UnmanagedHeap.Chunk> chunks;

        /// <summary>
        /// Gets or sets the maximum number of chunks in use that are served from the heap.
        /// Values are clamped to a fixed range.
        /// </summary>
        public static int MaxUsedChunks
        {
            get
            {
                // Every counter is read and written under the lock on the chunks list, so the list
                // must exist before any member is used.
                lock (UnmanagedHeap.chunks)
                {
                    return UnmanagedHeap.maxUsedChunks;
                }
            }
            set
            {
                lock (UnmanagedHeap.chunks)
                {
                    // The value is clamped between 0 and the upper bound returned by
                    // hkocwy.eudxrm(26).
                    UnmanagedHeap.maxUsedChunks = System.Math.Max(0, System.Math.Min(hkocwy.eudxrm(26), value));
                }
            }
        }

        /// <summary>
        /// Gets the total number of chunks held by the heap.
        /// </summary>
        public static int TotalChunks
        {
            get
            {
                lock (UnmanagedHeap.chunks)
                {
                    return UnmanagedHeap.totalChunks;
                }
            }
        }

        /// <summary>
        /// Gets the number of chunks currently in use.
        /// </summary>
        public static int UsedChunks
        {
            get
            {
                lock (UnmanagedHeap.chunks)
                {
                    return UnmanagedHeap.usedChunks;
                }
            }
        }

        /// <summary>
        /// Gets the number of chunks currently free.
        /// </summary>
        public static int FreeChunks
        {
            get
            {
                lock (UnmanagedHeap.chunks)
                {
                    return (UnmanagedHeap.totalChunks - UnmanagedHeap.usedChunks);
                }
            }
        }

        /// <summary>
        /// Gets the number of bytes allocated for the chunks of the heap.
        /// </summary>
        public static int AllocatedBytes
        {
            get
            {
                lock (UnmanagedHeap.chunks)
                {
                    return UnmanagedHeap.allocatedBytes;
                }
            }
        }

        /// <summary>
        /// Gets or sets the largest allocation in bytes that is served from the heap.
        /// </summary>
        public static int MaxChunkSize
        {
            // Unlike the counters, the size limits are read and written without the lock.
            get
            {
                return UnmanagedHeap.maxChunkSize;
            }
            set
            {
                UnmanagedHeap.maxChunkSize = value;
            }
        }

        /// <summary>
        /// Gets or sets the smallest allocation in bytes that is served from the heap.
        /// </summary>
        public static int MinChunkSize
        {
            get
            {
                return UnmanagedHeap.minChunkSize;
            }
            set
            {
                UnmanagedHeap.minChunkSize = value;
            }
        }

        /// <summary>
        /// Allocates memory from the heap.
        /// </summary>
        /// <param name="size">The size of memory to allocate in bytes.</param>
        /// <returns>A pointer to the newly allocated memory within the heap.</returns>
        public static nint Allocate(int size)
        {
            lock (UnmanagedHeap.chunks)
            {
                // Once the in-use count reaches the limit, requests bypass the pool; with a limit
                // of 0 nothing is ever pooled.
                if (UnmanagedHeap.usedChunks >= UnmanagedHeap.maxUsedChunks)
                {
                    return System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
                }
                // Sizes outside [minChunkSize, maxChunkSize] go straight to AllocHGlobal and are
                // not tracked, so Free later releases them directly.
                if (size > UnmanagedHeap.maxChunkSize || size < UnmanagedHeap.minChunkSize)
                {
                    return System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
                }

                // No idle chunk exists, so a new chunk sized exactly to this request is added and
                // counted as in use.
                if (UnmanagedHeap.totalChunks == UnmanagedHeap.usedChunks)
                {
                    nint created = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
                    UnmanagedHeap.chunks.Add(new Chunk(created, size));
                    UnmanagedHeap.totalChunks++;
                    UnmanagedHeap.usedChunks++;
                    UnmanagedHeap.allocatedBytes += size;
                    return created;
                }

                // First fit: the first idle chunk at least as large as the request is reused as
                // is, so Size can exceed what the caller asked for.
                for (int index = 0; index < UnmanagedHeap.totalChunks; index++)
                {
                    Chunk chunk = UnmanagedHeap.chunks[index];
                    if (chunk.IsFree && chunk.Size >= size)
                    {
                        chunk.IsFree = false;
                        UnmanagedHeap.usedChunks++;
                        return chunk.Pointer;
                    }
                }

                // Every idle chunk is too small, so the first one is freed and replaced by a chunk
                // of the requested size; chunk and byte totals stay in step with the list.
                for (int index = 0; index < UnmanagedHeap.totalChunks; index++)
                {
                    Chunk chunk = UnmanagedHeap.chunks[index];
                    if (chunk.IsFree)
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(chunk.Pointer);
                        UnmanagedHeap.allocatedBytes -= chunk.Size;
                        // Removing during the scan is harmless here because the method returns
                        // before the loop advances.
                        UnmanagedHeap.chunks.RemoveAt(index);
                        UnmanagedHeap.totalChunks--;

                        nint replacement = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
                        UnmanagedHeap.chunks.Add(new Chunk(replacement, size));
                        UnmanagedHeap.totalChunks++;
                        UnmanagedHeap.allocatedBytes += size;
                        UnmanagedHeap.usedChunks++;
                        return replacement;
                    }
                }

                // Reached only when no chunk is idle even though totalChunks exceeds usedChunks,
                // which means the counters have drifted from the list.
                return System.IntPtr.Zero;
            }
        }

        /// <summary>
        /// Releases a block of memory allocated from the heap.
        /// </summary>
        /// <param name="pointer">A pointer to the memory to free.</param>
        public static void Free(System.IntPtr pointer)
        {
            lock (UnmanagedHeap.chunks)
            {
                // A pooled pointer is only marked idle and keeps its memory for reuse; any pointer
                // the pool does not hold is released at once.
                for (int index = 0; index < UnmanagedHeap.totalChunks; index++)
                {
                    if (UnmanagedHeap.chunks[index].Pointer == pointer)
                    {
                        UnmanagedHeap.chunks[index].IsFree = true;
                        // Freeing the same pooled pointer twice decrements usedChunks twice, which
                        // can push FreeChunks above the real number of idle chunks.
                        UnmanagedHeap.usedChunks--;
                        return;
                    }
                }
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pointer);
            }
        }

        /// <summary>
        /// Releases every free chunk held by the heap.
        /// </summary>
        /// <returns>The number of chunks released.</returns>
        public static int Compact()
        {
            lock (UnmanagedHeap.chunks)
            {
                int released = 0;
                // Walking backwards keeps the indexes still to be visited valid while RemoveAt
                // shifts later entries down.
                for (int index = UnmanagedHeap.totalChunks - 1; index >= 0; index--)
                {
                    if (UnmanagedHeap.chunks[index].IsFree)
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(UnmanagedHeap.chunks[index].Pointer);
                        UnmanagedHeap.allocatedBytes -= UnmanagedHeap.chunks[index].Size;
                        UnmanagedHeap.chunks.RemoveAt(index);
                        released++;
                    }
                }
                // totalChunks is adjusted once after the loop so the loop bound, taken from it at
                // the start, stays fixed throughout.
                UnmanagedHeap.totalChunks -= released;
                return released;
            }
        }

        /// <summary>
        /// A chunk keeps its original Size for its whole life, and allocatedBytes is the sum of
        /// Size over every chunk in the list.
        /// </summary>
        private class Chunk
        {

            public nint Pointer;

            public int Size;

            public bool IsFree;

            public Chunk(nint pointer, int size)
            {
                this.Pointer = pointer;
                this.Size = size;
                this.IsFree = false;
            }
        }
    }
}
