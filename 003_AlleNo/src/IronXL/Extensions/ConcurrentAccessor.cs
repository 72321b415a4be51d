/*
 * FileAccessor exposes a SharedFile as a Stream, keeping its own read/write position and passing
 * it to the SharedFile's positional Read and Write calls. Its generic Read<T> and Write<T> copy a
 * struct through unmanaged memory at an absolute position without moving that position.
 * ConcurrentAccessor<T> opens a SharedFile sized to T, wraps it in a FileAccessor and pairs it
 * with a named Mutex built from the filename. Its Value property reads or writes the struct at
 * offset 0 while holding that mutex. Open must return true before Value is used, and Close
 * releases both the accessor and the mutex.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace IronXL.Extensions
{
    internal sealed class FileAccessor : Stream
    {
        private SharedFile osFile;
        /// <summary>
        /// Stream position kept here and passed explicitly to osFile.Read and osFile.Write; it
        /// moves on every Read, Write, Seek and Position set.
        /// </summary>
        private long osPosition;
        /// <summary>
        /// Position of the SharedFile when the accessor was built; Seek treats it as the start, so
        /// with a base of 16, Seek(4, Begin) lands on 20.
        /// </summary>
        private long osBaseOffset;
        private bool osIsOpen;
        private bool canRead;
        private bool canWrite;

        public override long Position
        {
            get
            {
                return osPosition;
            }
            set
            {
                CheckOpen();

                if (value < 0)
                    throw new ArgumentOutOfRangeException("value");

                // The setter hands the value to the SharedFile and then reads it back, so
                // osPosition holds whatever position the SharedFile reports.
                osFile.Position = value;

                osPosition = osFile.Position;
            }
        }

        public override long Length
        {
            get
            {
                CheckOpen();

                return osFile.Length;
            }
        }

        public override bool CanRead
        {
            get
            {
                return osIsOpen && canRead;
            }
        }

        public override bool CanWrite
        {
            get
            {
                return osIsOpen && canWrite;
            }
        }

        public override bool CanSeek
        {
            get
            {
                return osIsOpen;
            }
        }

        public FileAccessor(SharedFile ufile)
        {
            if (ufile == null)
                throw new ArgumentNullException("osFile");

            Initialize(ufile);
        }

        private void Initialize(SharedFile ufile)
        {
            osFile = ufile;

            osPosition = osFile.Position;
            osIsOpen = true;

            FileAccess access = ufile.AccessRight;

            // Flags are taken once from AccessRight; ReadWrite sets both.
            canRead = (access & FileAccess.Read) > 0;
            canWrite = (access & FileAccess.Write) > 0;

            osBaseOffset = osPosition;
        }

        public override void Flush()
        {
            CheckOpen();

            osFile.Flush();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            CheckOpen();

            if (buffer == null)
                throw new ArgumentNullException("buffer");

            if (offset < 0)
                throw new ArgumentOutOfRangeException("offset");

            if (count < 0 || buffer.Length - offset < count)
                throw new ArgumentOutOfRangeException("count");

            // Advances only by the bytes actually returned, which can be fewer than count near the
            // end of the file.
            int read = osFile.Read(osPosition, buffer, offset, count);

            osPosition += read;

            return read;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            CheckOpen();

            if (!CanWrite)
                throw new ArgumentException("Unable to write to file: Access denied.");

            if (buffer == null)
                throw new ArgumentNullException("buffer");

            if (offset < 0)
                throw new ArgumentOutOfRangeException("offset");

            if (count < 0 || buffer.Length - offset < count)
                throw new ArgumentOutOfRangeException("count");
            
            osFile.Write(osPosition, buffer, offset, count);

            // Advances by the full count.
            osPosition += count;
        }
        
        public int Read<T>(long position, out T structure) where T : struct
        {
            CheckOpen();

            if (position < 0)
                throw new ArgumentOutOfRangeException("position");

            // Marshal.SizeOf gives the unmanaged size; the check requires the whole struct to lie
            // inside the current length, so with a length of 8, a size of 8 and a position of 1, 7
            // < 8 throws.
            int size = Marshal.SizeOf(typeof(T));

            if (osFile.Length - position < size)
                    throw new ArgumentOutOfRangeException("position");

            // The unmanaged buffer is freed in finally even when ReadRaw or PtrToStructure throws.
            IntPtr ptr = Marshal.AllocHGlobal(size);

            try
            {
                osFile.ReadRaw(position, ptr, size);

                structure = (T)Marshal.PtrToStructure(ptr, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }

            return size;
        }

        public void Write<T>(long position, ref T structure) where T : struct
        {
            CheckOpen();

            if (!CanWrite)
                throw new ArgumentException("Unable to write to file: Access denied.");

            if (position < 0)
                throw new ArgumentOutOfRangeException("position");

            int size = Marshal.SizeOf(typeof(T));

            if (osFile.Length - position < size)
                    throw new ArgumentOutOfRangeException("structure exceeds size of the file.");

            IntPtr ptr = Marshal.AllocHGlobal(size);

            try
            {
                // fDeleteOld is false because the block from AllocHGlobal holds no earlier struct
                // to free.
                Marshal.StructureToPtr(structure, ptr, false);

                osFile.WriteRaw(position, ptr, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            CheckOpen();

            long newPosition;

            // Each origin is checked against osBaseOffset, so a target before the base throws an
            // IOException instead of moving.
            switch (origin)
            {
                case SeekOrigin.Begin:
                    if (offset < 0)
                        WriteFailure();

                    newPosition = osBaseOffset + offset;

                    break;
                case SeekOrigin.Current:
                    if (offset + osPosition < osBaseOffset)
                        WriteFailure();

                    newPosition = osPosition + offset;

                    break;
                case SeekOrigin.End:
                    // End counts from the current SharedFile length, so with a length of 100,
                    // Seek(-10, End) lands on 90.
                    if (osFile.Length + offset < osBaseOffset)
                        WriteFailure();

                    newPosition = osFile.Length + offset;

                    break;
                default:
                    throw new ArgumentException("Incorrect Seek Origin,");
            }

            osFile.Position = newPosition;
            osPosition = newPosition;

            return newPosition;
        }

        public override void SetLength(long length)
        {
            CheckOpen();

            // The FileStream is taken out, OwnsStream is cleared before Dispose, and a new
            // SharedFile is built on the same stream with the original ownership flag. osPosition
            // is left as it was.
            FileStream stream = osFile.Stream;
            bool ownsStream = osFile.OwnsStream;

            osFile.OwnsStream = false;
            osFile.Dispose();

            stream.SetLength(length);

            osFile = new SharedFile(stream, ownsStream);
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Cleared first, so CheckOpen rejects later calls even when disposing is false.
                osIsOpen = false;

                if (disposing && osFile != null)
                {
                    osFile.Dispose();

                    osFile = null;
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private void CheckOpen()
        {
            if (!osIsOpen)
                throw new ObjectDisposedException("AccessorStream");
        }

        /// <summary>
        /// Raised by Seek for targets before the base offset.
        /// </summary>
        private static void WriteFailure()
        {
            throw new IOException("IO Exception: A write call failed.");
        }

    }

    internal sealed class ConcurrentAccessor<T> : IDisposable
        where T : struct
    {
        /// <summary>
        /// Unmanaged size of T, used as the file size passed to SharedFile.Open.
        /// </summary>
        private readonly int osSize;
        private readonly string osFilename;

        private Mutex osMutex;
        private FileAccessor osAccessor;

        public ConcurrentAccessor(string filename)
        {
            if (filename == null)
                throw new ArgumentNullException("filename");

            this.osFilename = filename;
            this.osSize = Marshal.SizeOf(typeof(T));
        }

        public void Dispose()
        {
            Close();

            GC.SuppressFinalize(this);
        }

        public bool Open()
        {
            SharedFile tmpAccessor = null;

            try
            {
                // The SharedFile is opened with room for exactly one T.
                tmpAccessor = SharedFile.Open(osFilename, osSize);

                // A named mutex is shared by every instance, in any process, that uses the same
                // filename, so all of them serialize on one lock; it starts unowned.
                osMutex = new Mutex(false, osFilename + "_mutex");
                osAccessor = new FileAccessor(tmpAccessor);

                return true;
            }
            catch
            {
                if (tmpAccessor != null)
                    tmpAccessor.Dispose();

                return false;
            }
        }

        public void Close()
        {
            // The fields are not set to null afterwards.
            if (osAccessor != null)
            {
                osAccessor.Dispose();
            }

            if (osMutex != null)
            {
                osMutex.Close();
            }
        }

        public T Value
        {
            get
            {
                T result;

                // Blocks until the mutex is owned; the release in finally runs even when Read
                // throws. The byte count returned by Read is ignored.
                osMutex.WaitOne();

                try
                {
                    osAccessor.Read(0, out result);
                }
                finally
                {
                    osMutex.ReleaseMutex();
                }

                return result;
            }
            set
            {
                // Writes the whole struct at offset 0 under the same lock, so readers never
                // interleave with a partial write through this class.
                osMutex.WaitOne();

                try
                {
                    osAccessor.Write(0, ref value);
                }
                finally
                {
                    osMutex.ReleaseMutex();
                }
            }
        }
    }
}
