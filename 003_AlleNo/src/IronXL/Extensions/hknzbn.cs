/*
 * Maps either a caller-supplied FileStream or a named region with no file behind it into memory,
 * and moves a single view window over that mapping so callers can read and write at any absolute
 * position. The constructors create the mapping, read the allocation granularity and map a first
 * window. Each read or write method first calls EnsureMapped, which remaps the window when the
 * range lies outside it, and then copies bytes at the offset inside the view. Dispose unmaps the
 * view before closing the mapping handle, and closes the stream only when leaveOpen is false.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace IronXL.Extensions
{
	internal sealed partial class hknzbn : IDisposable
	{
		/// <summary>
		/// These values, like the page protections and error codes below, match the numeric
		/// constants of the Win32 file-mapping API.
		/// </summary>
		private const int FileMapWrite = 2;

		private const int FileMapRead = 4;

		private const int PageReadOnly = 2;

		private const int PageReadWrite = 4;

		private const int ErrorFileNotFound = 2;

		private const int ErrorAccessDenied = 5;

		/// <summary>
		/// Absolute position in the mapping where the current view starts; viewSize bytes from here
		/// are addressable through viewPointer.
		/// </summary>
		private long viewOffset;

		private int viewSize;

		private long capacity;

		private int allocationGranularity;

		private IntPtr viewPointer;

		private FileStream fileStream;

		private string mapName;

		private IntPtr mappingHandle;

		private int access;

		private bool leaveOpen;

		public FileStream mowebv
		{
			get
			{
				return fileStream;
			}
		}

		public int mowebw
		{
			get
			{
				return access;
			}
		}

		public bool mowebx
		{
			get
			{
				return leaveOpen;
			}
			set
			{
				leaveOpen = value;
			}
		}

		public long moweby
		{
			get
			{
				return viewOffset;
			}
			set
			{
				// Positions outside 0 to capacity - 1 are rejected; setting the current offset
				// again does nothing.
				if (value < 0L || value >= capacity)
				{
					throw new ArgumentOutOfRangeException(hknzkg.nwhvvs(hkocxb.eudxrw("", 62801), hkocwy.eudxrm(1523)));
				}
				if (viewOffset == value)
				{
					return;
				}
				chvxgd(value, viewSize);
			}
		}

		public long mowebz
		{
			get
			{
				return capacity;
			}
		}

		public static hknzbn chvxfs(string name, long size)
		{
			return new hknzbn(name, FileMapWrite, size);
		}

		public hknzbn(string name, int mapAccess, long size)
		{
			if (!(name != null))
			{
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 59060), hkocwy.eudxrm(443)));
			}
			// A handle value of -1, not owned by the SafeFileHandle (false), is passed instead of
			// a file handle, so the mapping has no file behind it.
			CreateMapping(new SafeFileHandle(new IntPtr(-1), false), mapAccess, name, size);
			ReadAllocationGranularity();
			chvxgd(0L, allocationGranularity);
		}

		public hknzbn(FileStream stream, bool leaveOpen)
			: this(stream, null, leaveOpen)
		{
		}

		public hknzbn(FileStream stream, string name, bool leaveOpen)
		{
			if (!(stream != null))
			{
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 62638), hkocwy.eudxrm(734)));
			}
			long length = stream.Length;
			// An empty stream is rejected because the mapping is sized from stream.Length.
			if (length == 0L)
			{
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 62638), hkocwy.eudxrm(734)), hknzkg.nwhvvs(hkocxb.eudxrw("", 58479), hkocwy.eudxrm(1524)));
			}
			// Read access is always requested; write access is added only when the stream can be
			// written.
			int mapAccess = FileMapRead;
			if (stream.CanWrite)
			{
				mapAccess |= FileMapWrite;
			}
			fileStream = stream;
			this.leaveOpen = leaveOpen;
			CreateMapping(stream.SafeFileHandle, mapAccess, name, fileStream.Length);
			ReadAllocationGranularity();
			// The first window starts at the stream's current position.
			chvxgd(stream.Position, allocationGranularity);
		}

		private void ReadAllocationGranularity()
		{
			hknzbj.lhjsju systemInfo = default(hknzbj.lhjsju);
			hknzbj.wovqag(ref systemInfo);
			allocationGranularity = systemInfo.iblbet;
		}

		~hknzbn()
		{
			Dispose(false);
		}

		public void chvxfu(long position, byte[] buffer, int index, int count)
		{
			int offset = EnsureMapped(position, ref count);
			WriteToView(offset, buffer, index, count);
		}

		public void chvxfv(long position, IntPtr source, int count)
		{
			int offset = EnsureMapped(position, ref count);
			hknzbj.wovqan(new IntPtr(viewPointer.ToInt64() + offset), source, (uint)count);
		}

		public int chvxfw(long position, byte[] buffer, int index, int count)
		{
			int offset = EnsureMapped(position, ref count);
			return ReadFromView(offset, buffer, index, count);
		}

		public int chvxfx(long position, IntPtr destination, int count)
		{
			int offset = EnsureMapped(position, ref count);
			hknzbj.wovqan(destination, new IntPtr(viewPointer.ToInt64() + offset), (uint)count);
			return count;
		}

		public void chvxfy()
		{
			FlushView();
		}

		/// <summary>
		/// The stream is touched only on explicit disposal, but the mapping is released on both the
		/// Dispose and the finalizer path.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				FileStream stream = fileStream;
				if (stream != null)
				{
					if (!leaveOpen)
					{
						fileStream.Close();
					}
				}
			}
			CloseMapping();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void WriteToView(int offset, byte[] buffer, int index, int count)
		{
			Marshal.Copy(buffer, index, new IntPtr(viewPointer.ToInt64() + offset), count);
		}

		private int ReadFromView(int offset, byte[] buffer, int index, int count)
		{
			Marshal.Copy(new IntPtr(viewPointer.ToInt64() + offset), buffer, index, count);
			return count;
		}

		private void CreateMapping(SafeFileHandle fileHandle, int mapAccess, string name, long size)
		{
			access = mapAccess;
			mapName = name ?? string.Empty;
			capacity = size;
			// Any write flag selects read-write pages; otherwise pages are read-only.
			int protection = ((mapAccess & FileMapWrite) == FileMapWrite) ? PageReadWrite : PageReadOnly;
			int retries = hkocwy.eudxrm(26);
			int sleep = hkocwy.eudxrm(26);
			// The 64-bit size is split for the native call, so 0x100000010 gives sizeHigh 1 and
			// sizeLow 0x10.
			uint sizeHigh = (uint)(size >> 32);
			uint sizeLow = (uint)(size & 0xFFFFFFFFL);
			while (true)
			{
				mappingHandle = hknzbj.wovqah(fileHandle.DangerousGetHandle(), IntPtr.Zero, protection, sizeHigh, sizeLow, name);
				if (mappingHandle != IntPtr.Zero)
				{
					break;
				}
				int error = Marshal.GetLastWin32Error();
				// Only access denied leads to the second call, which takes the access flags and
				// the name; any other error throws at once.
				if (error != ErrorAccessDenied)
				{
					throw new IOException(hknzbj.wovqaq(error), hknzbj.wovqap(error));
				}
				mappingHandle = hknzbj.wovqai(mapAccess, false, name);
				if (mappingHandle != IntPtr.Zero)
				{
					break;
				}
				error = Marshal.GetLastWin32Error();
				if (error != ErrorFileNotFound)
				{
					throw new IOException(hknzbj.wovqaq(error), hknzbj.wovqap(error));
				}
				// After each not-found error the wait doubles, and once the retry count runs out
				// the loop exits with a zero handle, which throws below.
				Thread.Sleep(sleep);
				sleep *= 2;
				if (retries-- <= 0)
				{
					break;
				}
			}
			if (mappingHandle == IntPtr.Zero)
			{
				throw new InvalidOperationException(hknzkg.nwhvvs(hkocxb.eudxrw("", 57901), hkocwy.eudxrm(1525)));
			}
		}

		private void UnmapView()
		{
			if (viewPointer == IntPtr.Zero)
			{
				return;
			}
			if (!hknzbj.wovqal(viewPointer))
			{
				int error = Marshal.GetLastWin32Error();
				throw new IOException(hknzbj.wovqaq(error), hknzbj.wovqap(error));
			}
			// The view fields are reset only after the native unmap call succeeds, so a failed
			// call leaves them unchanged.
			viewPointer = IntPtr.Zero;
			viewOffset = 0L;
			viewSize = 0;
		}

		private void FlushView()
		{
			if (!hknzbj.wovqaj(viewPointer, new IntPtr(0)))
			{
				int error = Marshal.GetLastWin32Error();
				throw new IOException(hknzbj.wovqaq(error), hknzbj.wovqap(error));
			}
		}

		private void CloseMapping()
		{
			// The view is released before the mapping handle is closed.
			UnmapView();
			if (mappingHandle == IntPtr.Zero)
			{
				return;
			}
			if (!hknzbj.wovqam(mappingHandle))
			{
				int error = Marshal.GetLastWin32Error();
				throw new IOException(hknzbj.wovqaq(error), hknzbj.wovqap(error));
			}
			mappingHandle = IntPtr.Zero;
		}

		private int EnsureMapped(long position, ref int count)
		{
			// A remap happens only when the range is not wholly inside the view, and chvxgd may
			// lower count to what the new view holds.
			if (position < viewOffset || position + count > viewOffset + viewSize)
			{
				count = chvxgd(position, count);
			}
			// Returns the offset inside the view: with viewOffset 65536, viewSize 65536 and
			// position 70000, no remap happens and the result is 4464.
			return (int)(position - viewOffset);
		}

		private long AlignDown(long value, int alignment)
		{
			// The masks work only for power-of-two alignments: AlignDown(70000, 65536) is 65536.
			return value & ~(alignment - 1);
		}

		private long AlignUp(long value, int alignment)
		{
			// AlignUp(70000, 65536) is 131072, while a value already on a boundary stays the same.
			return value + alignment - 1 & ~(alignment - 1);
		}
	}
}
