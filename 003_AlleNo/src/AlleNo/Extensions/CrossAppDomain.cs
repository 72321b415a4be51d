/*
 * Wraps a memory-mapped view as a seekable Stream with its own cursor, and adds methods that
 * marshal a value-type struct to or from an absolute offset through a temporary unmanaged buffer.
 * MemoryMappedSharedStructure<T> builds on this accessor: TryInitialize creates a named view sized
 * to T and a named mutex derived from the same name, and Value reads or writes the struct at
 * offset 0 while holding that mutex. TryInitialize must return true before Value is used, and
 * Close releases the accessor and the mutex.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
namespace AlleNo.Extensions
{
  internal sealed class MemoryMappedAccessor : Stream
  {
    private MemoryMappedView _view;
    private long _position;
    /// <summary>
    /// View position captured at construction; Begin seeks are relative to it, and Current and End
    /// seeks may not go below it.
    /// </summary>
    private long _origin;
    private bool _isOpen;
    private bool _canRead;
    private bool _canWrite;
    public override long Position
    {
      get
      {
        return _position;
      }
      set
      {
        EnsureNotDisposed();
        if (value < 0)
          throw (new ArgumentOutOfRangeException("Point"));
        // The position is handed to the view and read back, so _position holds whatever the view
        // accepted rather than the requested value.
        _view.Position = value;
        _position = _view.Position;
      }
    }
    public override long Length
    {
      get
      {
        EnsureNotDisposed();
        // Length is the view's capacity, not a count of bytes written.
        return _view.Capacity;
      }
    }
    public override bool CanRead
    {
      get
      {
        return _isOpen && _canRead;
      }
    }
    public override bool CanWrite
    {
      get
      {
        return _isOpen && _canWrite;
      }
    }
    public override bool CanSeek
    {
      get
      {
        return _isOpen;
      }
    }
    public MemoryMappedAccessor(MemoryMappedView view)
    {
      if (view == null)
        throw (new ArgumentNullException("Accessor"));
      _view = view;
      _position = view.Position;
      _origin = _position;
      _isOpen = true;
      // Access is tested bitwise, so ReadWrite sets both CanRead and CanWrite.
      _canRead = ((int)view.Access & (int)FileAccess.Read) != 0;
      _canWrite = ((int)view.Access & (int)FileAccess.Write) != 0;
    }
    public override void Flush()
    {
      EnsureNotDisposed();
      _view.Flush();
    }
    public override int Read(byte[] buffer, int offset, int count)
    {
      EnsureNotDisposed();
      if (buffer == null)
        throw (new ArgumentNullException("Destination"));
      if (offset < 0)
        throw (new ArgumentOutOfRangeException("DestinationOffset"));
      // Written as a subtraction so offset plus count cannot overflow; with a 10-byte buffer,
      // offset 8 and count 3 give 2 < 3 and throw.
      if (count < 0 || buffer.Length - offset < count)
        throw (new ArgumentOutOfRangeException("Length"));
      int read = _view.ReadArray(_position, buffer, offset, count);
      // The cursor moves by the bytes actually read, which can be fewer than count.
      _position += read;
      return read;
    }
    public override void Write(byte[] buffer, int offset, int count)
    {
      EnsureNotDisposed();
      if (!_canWrite)
        throw (new ArgumentException("Invalid operation."));
      if (buffer == null)
        throw (new ArgumentNullException("Source"));
      if (offset < 0)
        throw (new ArgumentOutOfRangeException("SourceOffset"));
      if (count < 0 || buffer.Length - offset < count)
        throw (new ArgumentOutOfRangeException("Length"));
      _view.WriteArray(_position, buffer, offset, count);
      // Unlike Read, the cursor always advances by the full count.
      _position += count;
    }
    /// <summary>
    /// Works at an absolute position and leaves the stream cursor alone; returns the marshaled size
    /// of T.
    /// </summary>
    public int ReadStructure<T>(long position, out T value)
       where T : struct
    {
      EnsureNotDisposed();
      if (position < 0)
        throw (new ArgumentOutOfRangeException("Position"));
      var size = Marshal.SizeOf(typeof(T));
      // With capacity 16 and an 8-byte struct, position 9 leaves 7 bytes and throws.
      if ((_view.Capacity - position) < size)
        throw (new ArgumentOutOfRangeException("Count.CrossAppDomain"));
      // The unmanaged buffer is freed in the finally block even when the copy or marshaling
      // throws.
      IntPtr ptr = Marshal.AllocHGlobal(size);
      try
      {
        _view.ReadToPointer(position, ptr, size);
        value = (T)(Marshal.PtrToStructure(ptr, typeof(T)));
      }
      finally
      {
        Marshal.FreeHGlobal(ptr);
      }
      return size;
    }
    public void WriteStructure<T>(long position, ref T value)
       where T : struct
    {
      EnsureNotDisposed();
      if (!_canWrite)
        throw (new ArgumentException("Invalid operation."));
      if (position < 0)
        throw (new ArgumentOutOfRangeException("Position"));
      var size = Marshal.SizeOf(typeof(T));
      if ((_view.Capacity - position) < size)
        throw (new ArgumentOutOfRangeException("Count.CrossAppDomain"));
      IntPtr ptr = Marshal.AllocHGlobal(size);
      try
      {
        // fDeleteOld is false because the buffer was just allocated and holds no earlier structure
        // to release.
        Marshal.StructureToPtr(value, ptr, false);
        _view.WriteFromPointer(position, ptr, size);
      }
      finally
      {
        Marshal.FreeHGlobal(ptr);
      }
    }
    public override long Seek(long offset, SeekOrigin origin)
    {
      EnsureNotDisposed();
      long newPosition;
      switch (origin)
      {
        case SeekOrigin.Begin:
          {
            if (offset < 0)
              ThrowSeekBeforeBegin();
            // With _origin 4, Seek(10, Begin) moves to 14.
            newPosition = _origin + offset;
            break;
          }
        case SeekOrigin.Current:
          {
            if ((offset + _position) < _origin)
              ThrowSeekBeforeBegin();
            newPosition = _position + offset;
            break;
          }
        case SeekOrigin.End:
          {
            if ((_view.Capacity + offset) < _origin)
              ThrowSeekBeforeBegin();
            // With capacity 100, Seek(-10, End) moves to 90.
            newPosition = _view.Capacity + offset;
            break;
          }
        default:
          {
            throw (new ArgumentException("Invalid seek origin."));
          }
      }
      _view.Position = newPosition;
      return _position = newPosition;
    }
    public override void SetLength(long value)
    {
      EnsureNotDisposed();
      bool ownsStream = _view.OwnsStream;
      FileStream fileStream = _view.FileStream;
      // Ownership is dropped before disposing the old view so the file stream stays open to be
      // resized, then the new view gets the original ownership flag; the cursor is not reset.
      _view.OwnsStream = false;
      _view.Dispose();
      fileStream.SetLength(value);
      _view = new MemoryMappedView(fileStream, ownsStream);
    }
    protected override void Dispose(bool disposing)
    {
      try
      {
        // Cleared first so later calls throw ObjectDisposedException even if disposing the view
        // fails.
        _isOpen = false;
        if (disposing)
        {
          if (_view != null)
          {
            _view.Dispose();
            _view = null;
          }
        }
      }
      finally
      {
        base.Dispose(disposing);
      }
    }
    private void EnsureNotDisposed()
    {
      if (!_isOpen)
        throw (new ObjectDisposedException("MemoryMappedAccessor"));
    }
    private static void ThrowSeekBeforeBegin()
    {
      throw (new IOException("An attempt was made to move the position before the beginning of the stream."));
    }
  }
  internal sealed class MemoryMappedSharedStructure<T> : IDisposable
       where T : struct
  {
    private readonly int _size;
    private readonly string _name;
    private Mutex _mutex;
    private MemoryMappedAccessor _accessor;
    public MemoryMappedSharedStructure(string name)
    {
      if (name == null)
        throw (new ArgumentNullException("Name"));
      _name = name;
      // Fixed from the marshaled size of T and used as the size of the view.
      _size = Marshal.SizeOf(typeof(T));
    }
    public void Dispose()
    {
      Close();
      GC.SuppressFinalize(this);
    }
    public bool TryInitialize()
    {
      MemoryMappedView view = null;
      try
      {
        view = MemoryMappedView.CreateNew(_name, _size);
        // The mutex is not initially owned, and its name is the shared name plus "Access", so code
        // using the same name locks the same mutex.
        _mutex = new Mutex(false, _name + "Access");
        _accessor = new MemoryMappedAccessor(view);
      }
      catch
      {
        // On any failure the view is disposed and false is returned instead of an exception.
        if (view != null)
          view.Dispose();
        return false;
      }
      return true;
    }
    public void Close()
    {
      if (_accessor != null)
        _accessor.Dispose();
      if (_mutex != null)
        _mutex.Close();
    }
    public T Value
    {
      get
      {
        T value;
        // Blocks until the mutex is acquired; if TryInitialize did not succeed, _mutex is null and
        // this throws NullReferenceException.
        _mutex.WaitOne();
        try
        {
          _accessor.ReadStructure<T>(0, out value);
        }
        finally
        {
          _mutex.ReleaseMutex();
        }
        return value;
      }
      set
      {
        _mutex.WaitOne();
        try
        {
          // Always writes at offset 0, the same place the getter reads from.
          _accessor.WriteStructure<T>(0, ref value);
        }
        finally
        {
          _mutex.ReleaseMutex();
        }
      }
    }
  }
}
