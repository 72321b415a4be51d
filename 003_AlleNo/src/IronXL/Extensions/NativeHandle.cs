/*
 * Keeps a native pointer-sized handle value given at construction, as a NativeHandleBase subclass.
 */
using System;
using System.Drawing.Imaging;

#nullable enable

namespace IronXL.Extensions
{
  internal sealed class NativeHandle : NativeHandleBase
  {
    private nint handle;

    public NativeHandle(nint handle)
    {
      this.handle = handle;
    }
  }
}
