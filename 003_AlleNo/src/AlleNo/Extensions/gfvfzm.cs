/*
 * Gives byte-level read and write access to a file mapping that is backed either by a FileStream
 * or, when created by name, by a handle value of -1, through one movable view at a time. Each
 * constructor first creates or opens the mapping and records its capacity and access mode. It then
 * reads the system allocation granularity and maps a first view. The read and write methods go
 * through EnsureMapped, which remaps the view around the requested range when that range falls
 * outside it and may shorten the count near the end of the mapping. Disposal unmaps the view,
 * closes the mapping and, unless told to leave it open, closes the stream.
 */
using AlleNo.Extensions;
using Microsoft.Win32.SafeHandles;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.IO;
using System.Runtime.Versioning;
using System.Threading;

namespace AlleNo.Extensions
{
	internal sealed class gfvfzm : IDisposable
	{
		/// <summary>
		/// Offset in the mapping where the current view begins; always a multiple of
		/// allocationGranularity, or zero when no view is mapped.
		/// </summary>
		private long viewStart;

		/// <summary>
		/// Bytes covered by the current view, which is less than a full granule multiple when the
		/// view is cut off at capacity.
		/// </summary>
		private int viewSize;

		/// <summary>
		/// Total size of the mapping in bytes, fixed when the mapping is created; every view and
		/// position is checked against it.
		/// </summary>
		private long capacity;

		/// <summary>
		/// Granularity from the system information; AlignDown and AlignUp use it as a bit mask, so
		/// it must be a power of two.
		/// </summary>
		private int allocationGranularity;

		/// <summary>
		/// Base address of the current view, or IntPtr.Zero when none is mapped.
		/// </summary>
		private IntPtr viewPointer;

		private FileStream fileStream;

		private string mapName;

		private IntPtr mappingHandle;

		private int access;

		private bool leaveStreamOpen;

		public FileStream cpvjbs
		{
			get
			{
				return fileStream;
			}
		}

		public int cpvjbt
		{
			get
			{
				return access;
			}
		}

		public bool cpvjbu
		{
			get
			{
				return leaveStreamOpen;
			}
			set
			{
				leaveStreamOpen = value;
			}
		}

		public long cpvjbv
		{
			get
			{
				return viewStart;
			}
			set
			{
				// The upper bound is exclusive, so a view can never be moved to start at capacity
				// itself.
				if (value < 0 || value >= capacity)
				{
					throw new ArgumentOutOfRangeException(gfvgif.fmuscf(gfviil.cnjjig("Ãſé¨ÿÒù­¶ÄâùԮѿùÿ²ò¨½Ÿøñô¦Ãſé¨ÿѤó¨ÿáÜÒù­¶Ä", 63133), gfviii.cnjjhw(1522)));
				}
				if (viewStart == value)
				{
					return;
				}
				// Remaps with the current view size; MapView aligns the start down, so reading
				// this property back can give a value below the one assigned.
				MapView(value, viewSize);
			}
		}

		public long cpvjbw
		{
			get
			{
				return capacity;
			}
		}

		public static gfvfzm yuaxmi(string name, long size)
		{
			return new gfvfzm(name, gfviii.cnjjhw(4), size);
		}

		public gfvfzm(string name, int mapAccess, long size)
		{
			if (name == null)
			{
				throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("À±¸Þ¼ÅŹÊÛáÿßÜÚòúúøõê³¬¸Þ¼ÅÅ¡êئ", 58179), gfviii.cnjjhw(442)));
			}
			// -1 is the Win32 invalid-handle value, and ownsHandle is false, so the SafeFileHandle
			// never closes anything.
			CreateMapping(new SafeFileHandle(new IntPtr(-1), false), mapAccess, name, size);
			ReadAllocationGranularity();
			// The first view covers one granule from offset zero, or less if the capacity is
			// smaller.
			MapView(0L, allocationGranularity);
		}

		public gfvfzm(FileStream stream, bool leaveOpen)
			: this(stream, null, leaveOpen)
		{
		}

		public gfvfzm(FileStream stream, string name, bool leaveOpen)
		{
			if (stream == null)
			{
				throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("ÃÆÅÄÕÌËÎÖÐßܻŹ£ ¦¬£¼ø÷ôõêóí¹ÃÆÅÄÓÌÜÊÏ", 61979), gfviii.cnjjhw(733)));
			}
			if (stream.Length == 0)
			{
				string paramName = gfvgif.fmuscf(gfviil.cnjjig("ÃÆÅÄÕÌËÎÖÐßܻŹ£ ¦¬£¼ø÷ôõêóí¹ÃÆÅÄÓÌÜÊÏ", 61979), gfviii.cnjjhw(733));
				string message = gfvgif.fmuscf(gfviil.cnjjig("¨¢£·Äõóúêźþü°ÆÎõ÷ìÕëÐìéê÷·±Ñô¦¨¢£·Äõśø÷±ñ°Õ±»±¨Ãͽ", 63510), gfviii.cnjjhw(1523));
				throw new ArgumentNullException(paramName, message);
			}
			// The access mode starts from a base flag, and a second flag is added only for
			// writable streams; CreateMapping then derives the page protection from that flag.
			int mapAccess = gfviii.cnjjhw(6);
			if (stream.CanWrite)
			{
				mapAccess |= gfviii.cnjjhw(4);
			}
			fileStream = stream;
			leaveStreamOpen = leaveOpen;
			// The current stream length becomes the fixed capacity, so growing the stream later
			// does not enlarge the mapping.
			CreateMapping(stream.SafeFileHandle, mapAccess, name, fileStream.Length);
			ReadAllocationGranularity();
			MapView(stream.Position, allocationGranularity);
		}

		private void ReadAllocationGranularity()
		{
			gfvfzi.msksny systemInfo = default(gfvfzi.msksny);
			gfvfzi.bkyjnw(ref systemInfo);
			allocationGranularity = systemInfo.mweltt;
		}

		~gfvfzm()
		{
			// The finalizer still unmaps and closes the native mapping, but it leaves the stream
			// to its own finalizer.
			Dispose(false);
		}

		public void yuaxmk(long position, byte[] buffer, int index, int count)
		{
			// count may come back smaller when the range runs past capacity, and only that many
			// bytes are written.
			int offset = EnsureMapped(position, ref count);
			WriteToView(offset, buffer, index, count);
		}

		public void yuaxml(long position, IntPtr source, int count)
		{
			int offset = EnsureMapped(position, ref count);
			gfvfzi.bkyjod(new IntPtr(((IntPtr)viewPointer).ToInt64() + offset), source, (uint)count);
		}

		public int yuaxmm(long position, byte[] buffer, int index, int count)
		{
			int offset = EnsureMapped(position, ref count);
			return ReadFromView(offset, buffer, index, count);
		}

		public int yuaxmn(long position, IntPtr destination, int count)
		{
			int offset = EnsureMapped(position, ref count);
			gfvfzi.bkyjod(destination, new IntPtr(((IntPtr)viewPointer).ToInt64() + offset), (uint)count);
			return count;
		}

		public void yuaxmo()
		{
			FlushView();
		}

		private void Dispose(bool disposing)
		{
			if (disposing && fileStream != null && !leaveStreamOpen)
			{
				fileStream.Close();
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
			Marshal.Copy(buffer, index, new IntPtr(((IntPtr)viewPointer).ToInt64() + offset), count);
		}

		private int ReadFromView(int offset, byte[] buffer, int index, int count)
		{
			Marshal.Copy(new IntPtr(((IntPtr)viewPointer).ToInt64() + offset), buffer, index, count);
			return count;
		}

		private void CreateMapping(SafeFileHandle fileHandle, int mapAccess, string name, long size)
		{
			access = mapAccess;
			mapName = name ?? string.Empty;
			capacity = size;
			int protection = ((mapAccess & gfviii.cnjjhw(4)) == gfviii.cnjjhw(4)) ? gfviii.cnjjhw(6) : gfviii.cnjjhw(4);
			uint sizeLow = (uint)(size & 0xFFFFFFFFL);
			uint sizeHigh = (uint)(size >> gfviii.cnjjhw(31));
			int retries = gfviii.cnjjhw(27);
			int waitSleep = gfviii.cnjjhw(27);
			// On each pass the code tries to create the mapping, then falls back to opening an
			// existing one by name, and sleeps only when both fail with their expected error
			// codes. Any other error throws an IOException at once.
			while (retries-- > 0)
			{
				mappingHandle = gfvfzi.bkyjnx(fileHandle.DangerousGetHandle(), IntPtr.Zero, protection, sizeHigh, sizeLow, name);
				if (mappingHandle != IntPtr.Zero)
				{
					break;
				}
				int error = Marshal.GetLastWin32Error();
				if (error != gfviii.cnjjhw(3))
				{
					throw new IOException(gfvfzi.bkyjog(error), gfvfzi.bkyjof(error));
				}
				mappingHandle = gfvfzi.bkyjny(mapAccess, false, name);
				if (mappingHandle != IntPtr.Zero)
				{
					break;
				}
				error = Marshal.GetLastWin32Error();
				if (error != gfviii.cnjjhw(4))
				{
					throw new IOException(gfvfzi.bkyjog(error), gfvfzi.bkyjof(error));
				}
				Thread.Sleep(waitSleep);
				// The wait is multiplied by a constant factor before the next attempt.
				waitSleep *= gfviii.cnjjhw(4);
			}
			// The retries ran out without a handle.
			if (mappingHandle == IntPtr.Zero)
			{
				throw new InvalidOperationException(gfvgif.fmuscf(gfviil.cnjjig("ÀÂÉÑÌñÄÆÓ¸ÁÒ×ÐîÚðÕĸÀÂÉÑÌÉÖÈÁÈȸÀÂÉÑÌÙÂÁÞÇÖ×ÐÕÛî͸ÇŹÂñÏÖ×ð", 60184), gfviii.cnjjhw(1524)));
			}
		}

		private int MapView(long position, int size)
		{
			if (position > capacity)
			{
				throw new ArgumentOutOfRangeException(gfvgif.fmuscf(gfviil.cnjjig("ÄÆÓÓÆÓÙÙì³¬°¶¨Ä", 62737), gfviii.cnjjhw(851)));
			}
			if (size < 0)
			{
				throw new ArgumentOutOfRangeException(gfvgif.fmuscf(gfviil.cnjjig("¨¢£·Äõóúêźþü°ÆÎõ÷ìÕëÐìéê÷·±ÑÖÕÚ°²²ô·Ðñõë÷°·Ñô¦¨¢£·İõ÷ìõéԲ»½ØÃÆÅÄÓÌßÃÆÅÄÓÌÜÊÏ", 61450), gfviii.cnjjhw(1525)));
			}
			if (mappingHandle == IntPtr.Zero)
			{
				throw new InvalidOperationException();
			}
			// The old view is released before the new one is mapped, so a failed map leaves no
			// view and viewPointer stays zero.
			UnmapView();
			// Example with a granularity of 65536: position 70000 gives start 65536 and delta
			// 4464, and a size of 100 becomes length AlignUp(4564) = 65536.
			long start = AlignDown(position, allocationGranularity);
			int delta = (int)(position - start);
			int length = (int)AlignUp(size + delta, allocationGranularity);
			long available = capacity - start;
			// Continuing the example with a capacity of 100000: available is 34464, so length
			// drops to 34464 and the returned size to 34464 - 4464 = 30000.
			if (length > available)
			{
				length = (int)available;
				size = length - delta;
			}
			uint offsetHigh = (uint)(start >> gfviii.cnjjhw(31));
			uint offsetLow = (uint)(start & 0xFFFFFFFFL);
			viewPointer = gfvfzi.bkyjoa(mappingHandle, access, offsetHigh, offsetLow, new IntPtr(length));
			if (viewPointer == IntPtr.Zero)
			{
				int error = Marshal.GetLastWin32Error();
				throw new IOException(gfvfzi.bkyjog(error), gfvfzi.bkyjof(error));
			}
			viewStart = start;
			viewSize = length;
			// Returns the usable byte count from position, which is the requested size unless it
			// was cut off at capacity.
			return size;
		}

		private void UnmapView()
		{
			if (viewPointer == IntPtr.Zero)
			{
				return;
			}
			if (!gfvfzi.bkyjob(viewPointer))
			{
				int error = Marshal.GetLastWin32Error();
				throw new IOException(gfvfzi.bkyjog(error), gfvfzi.bkyjof(error));
			}
			viewPointer = IntPtr.Zero;
			viewStart = 0L;
			viewSize = 0;
		}

		private void FlushView()
		{
			// A length of zero is passed, so the whole current view is flushed; this needs a
			// mapped view.
			if (!gfvfzi.bkyjnz(viewPointer, new IntPtr(0)))
			{
				int error = Marshal.GetLastWin32Error();
				throw new IOException(gfvfzi.bkyjog(error), gfvfzi.bkyjof(error));
			}
		}

		private void CloseMapping()
		{
			// The view is unmapped before the mapping handle is closed, so no view outlives its
			// mapping.
			UnmapView();
			if (mappingHandle == IntPtr.Zero)
			{
				return;
			}
			if (!gfvfzi.bkyjoc(mappingHandle))
			{
				int error = Marshal.GetLastWin32Error();
				throw new IOException(gfvfzi.bkyjog(error), gfvfzi.bkyjof(error));
			}
			mappingHandle = IntPtr.Zero;
		}

		private int EnsureMapped(long position, ref int count)
		{
			// A remap happens only when [position, position + count) is not fully inside the
			// current view. Otherwise the existing view is reused.
			if (position < viewStart || position + count > viewStart + viewSize)
			{
				count = MapView(position, count);
			}
			// The offset is relative to the aligned view start, so it already includes the delta
			// that MapView computed.
			return (int)(position - viewStart);
		}

		private long AlignDown(long value, int granularity)
		{
			return value & ~(granularity - 1);
		}

		private long AlignUp(long value, int granularity)
		{
			return (value + granularity - 1) & ~(granularity - 1);
		}
	}
}
