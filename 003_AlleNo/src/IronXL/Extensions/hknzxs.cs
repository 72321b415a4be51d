/*
 * Wraps a native pdfium library behind instance methods that take the static s_syncRoot lock, look
 * up a delegate named after its delegate type, and invoke it with the caller's arguments.
 * GetNativeFunction is the one lookup path: it passes typeof(TDelegate).Name to
 * s_nativeLibrary.iykory, so any wrapper that calls native code needs s_nativeLibrary assigned
 * first. Most wrappers forward their arguments unchanged, while a few pack values into structs,
 * cast enums or integers, reorder parameters or turn an object into text before the call. Because
 * the lock is static, native calls made through any instance run one at a time.
 */
using System;
using System.Collections.Concurrent;
using IronPdf.Pdfium.Domain.Native.Marshaling;

namespace IronXL.Extensions
 {
  internal sealed partial class hknzxs : hknzxt
     {
    /// <summary>
    /// Every native-calling wrapper locks on this one static object, so calls from different
    /// threads and different instances are serialized rather than overlapping inside the native
    /// code.
    /// </summary>
    private static readonly string s_syncRoot;
        /// <summary>
        /// Dereferenced by GetNativeFunction with no null check, so if it has not been assigned,
        /// the first wrapper call throws a NullReferenceException.
        /// </summary>
        static hkoakn s_nativeLibrary;
        private const string NativeLibraryName = "pdfium";
 private static readonly string[] s_libraryPaths;

    /// <summary>
    /// A null path throws ArgumentNullException before gofsqf runs. The conditional maps null to 0
    /// and any other string to 1, so only null is rejected and an empty string still passes
    /// through.
    /// </summary>
    public static void gofsqe(string path)
     {
 if ((path is null ? 0 : 1) == 0)
   { throw new ArgumentNullException(hkocxb.eudxrw("", 62055));
}
      gofsqf(path);
}
    /// <summary>
    /// The entry point is found by the delegate type's own name, so a delegate type under hknzxu
    /// has to be named exactly like the export it binds to. The lookup happens again on every call
    /// and always runs inside the caller's lock.
    /// </summary>
    private static TDelegate GetNativeFunction<TDelegate>() where TDelegate : Delegate {
        return s_nativeLibrary.iykory<TDelegate>(typeof(TDelegate).Name);
        }

            /// <summary>
            /// Each wrapper below follows the same shape: take the lock, resolve the delegate and
            /// return whatever the native function returns, with no checks on the handle or index.
            /// </summary>
            public int rfurpw(nint handle)
         { lock (s_syncRoot)
{ return GetNativeFunction<hknzxu.fcfund>().Invoke(handle);
}
 }
    public nint rfurpx(nint handle, int index) { lock (s_syncRoot)
                {
     return GetNativeFunction<hknzxu.fcfunc>().Invoke(handle, index);
    }
}
  public int rfurpy(nint handle) { lock (s_syncRoot)
        { return GetNativeFunction<hknzxu.fcfump>().Invoke(handle);
}
}
            public int rfurpz(nint handle)
             {
            lock (s_syncRoot)
        {
 return GetNativeFunction<hknzxu.fcfumq>().Invoke(handle);
           }
}
  /// <summary>
  /// The length and callback are not passed on their own. They are copied into the nsaemp and
  /// nsaemq fields of a new hknzxz struct, and that struct goes to the native function together
  /// with the text.
  /// </summary>
  public nint rfurqa(uint length, string text, hknzxu.fcfulv callback)
        {
    lock (s_syncRoot)
    {
    return GetNativeFunction<hknzxu.fcfulx>().Invoke(new hknzxz { nsaemp=length, nsaemq=callback }, text); }
 }
  public nint rfurqb(nint handle)
  {
   lock (s_syncRoot) { return GetNativeFunction<hknzxu.fcfunb>().Invoke(handle); }
    }
 public void rfurqc(nint handle) { lock (s_syncRoot)
                {
    GetNativeFunction<hknzxu.fcfuly>().Invoke(handle);
}}
/// <summary>
/// The native result is cast to hknzxy, so its value reaches the caller as that type with no range
/// check.
/// </summary>
public hknzxy rfurqd()
        { lock (s_syncRoot)
        {
        return (hknzxy)GetNativeFunction<hknzxu.fcfulz>().Invoke();
    }
}
public int rfurqe(nint first, nint second)
{
 lock (s_syncRoot)
    {
 return GetNativeFunction<hknzxu.fcfumk>().Invoke(first, second);
}}
        public nint rfurqf(nint handle, int index)
         {
  lock (s_syncRoot)
{
    return GetNativeFunction<hknzxu.fcfumn>().Invoke(handle, index);
    }
  }
            public int rfurqg(nint handle)
       { lock (s_syncRoot)
        {
 return GetNativeFunction<hknzxu.fcfumo>().Invoke(handle);
    }
 }
 public int rfurqh(nint handle)
  { lock (s_syncRoot)
        { return GetNativeFunction<hknzxu.fcfumm>().Invoke(handle); }
            }
  public int rfurqi(nint handle)
{
 lock (s_syncRoot)
 {
 return GetNativeFunction<hknzxu.fcfuml>().Invoke(handle);
  }
   }
 public void rfurqj()
  {
lock (s_syncRoot)
       {
    GetNativeFunction<hknzxu.fcfuma>().Invoke();
   }
   }
     public void rfurqk()
    {
             lock (s_syncRoot)
    {
    GetNativeFunction<hknzxu.fcfumb>().Invoke();
    }
    }
   public nint rfurql(nint handle, hknzyb options)
    { lock (s_syncRoot) { return GetNativeFunction<hknzxu.fcfumc>().Invoke(handle, options); } }
/// <summary>
/// The kind is cast to int for the native call, so the function receives the enum's underlying
/// number.
/// </summary>
public void rfurqm(nint handle, hknzxv kind, uint value) { lock (s_syncRoot) {
 GetNativeFunction<hknzxu.fcfumd>().Invoke(handle, (int)kind, value); } }
 public void rfurqn(nint handle, byte value) { lock (s_syncRoot) { GetNativeFunction<hknzxu.fcfume>().Invoke(handle, value); } }
            public void rfurqo(nint handle)
            {
lock (s_syncRoot) {
    GetNativeFunction<hknzxu.fcfumf>().Invoke(handle); } }
    public void rfurqp(nint handle)
   { lock (s_syncRoot) {
       GetNativeFunction<hknzxu.fcfumg>().Invoke(handle);
           }
           }
   public void rfurqq(nint handle, hknzxx options) { lock (s_syncRoot) { GetNativeFunction<hknzxu.fcfumh>().Invoke(handle, options); } }
  public void rfurqr(nint handle) { lock (s_syncRoot) { GetNativeFunction<hknzxu.fcfumi>().Invoke(handle); } }
 public int rfurqs(nint first, nint second) { lock (s_syncRoot) { return GetNativeFunction<hknzxu.fcfumj>().Invoke(first, second); } }
public nint rfurqt(nint handle, int index) { lock (s_syncRoot) { return GetNativeFunction<hknzxu.fcfumr>().Invoke(handle, index); } }
            public void rfurqu(nint handle)
 {lock (s_syncRoot) { GetNativeFunction<hknzxu.fcfumz>().Invoke(handle); } }
 public nint rfurqv(nint handle) { lock (s_syncRoot) { return GetNativeFunction<hknzxu.fcfums>().Invoke(handle); } }
            public void rfurqw(nint handle)
  { lock (s_syncRoot) {
    GetNativeFunction<hknzxu.fcfumt>().Invoke(handle); } }
     /// <summary>
     /// The public parameter order is handle, index, buffer, length, but the native delegate is
     /// called with the length ahead of the buffer.
     /// </summary>
     public int rfurqx(nint handle, int index, byte[] buffer, uint bufferLength)
 { lock (s_syncRoot) { return GetNativeFunction<hknzxu.fcfumu>().Invoke(handle, index, bufferLength, buffer); } }
            public int rfurqy(nint handle, string key, byte[] buffer, uint bufferLength)
 {
  lock (s_syncRoot)
  {
 return GetNativeFunction<hknzxu.fcfumw>().Invoke(handle, key, buffer, bufferLength);
    }
 }
 public bool rfurqz(nint handle, string key, string value)
  { lock (s_syncRoot) { return GetNativeFunction<hknzxu.fcfumy>().Invoke(handle, key, value); } }
  public int rfurra(nint handle) { lock (s_syncRoot) { return GetNativeFunction<hknzxu.fcfumv>().Invoke(handle); } }
 /// <summary>
 /// A negative bufferLength is reinterpreted by the uint cast under default unchecked arithmetic;
 /// for example, -1 reaches the native function as 4294967295.
 /// </summary>
 public uint rfurrb(nint handle, string key, byte[] buffer, int bufferLength)
 {
  lock (s_syncRoot)
    {
 return GetNativeFunction<hknzxu.fcfumx>().Invoke(handle, key, buffer, (uint)bufferLength); }
  }
        public uint rfurrc(nint handle)
   {
    lock (s_syncRoot)
    {
           return GetNativeFunction<hknzxu.fcfuna>().Invoke(handle);
    }
   }
    /// <summary>
    /// The value is passed as the text from value.ToString(), so a null value throws
    /// NullReferenceException inside the lock before any native call.
    /// </summary>
    public uint rfurrd(nint handle, string key, object value)
  {
            lock (s_syncRoot)
        {
        return GetNativeFunction<hknzxu.fcfune>().Invoke(handle, key, value.ToString());
        }
 }
 /// <summary>
 /// The callback is wrapped in a new hknzya whose eemwlq field comes from hkocwy.eudxrm(0), and the
 /// flags are passed after that struct.
 /// </summary>
 public bool rfurre(nint handle, hknzyc flags, hknzxu.fcfulw callback)
    {
    lock (s_syncRoot) { return GetNativeFunction<hknzxu.fcfunf>().Invoke(handle, new hknzya { eemwlq = hkocwy.eudxrm(0), eemwlr = callback }, flags); } }
  /// <summary>
  /// Returns zero at once, without taking the lock and without calling native code, whatever the
  /// arguments are.
  /// </summary>
  public nint rfurrf(nint first, nint second) { return IntPtr.Zero; }
 public nint rfurrh(int width, int height, int format, nint buffer, int stride) { lock (s_syncRoot) { return GetNativeFunction<hknzxu.fcfung>().Invoke(width, height, format, buffer, stride); } }
  /// <summary>
  /// The colour is passed to native code as a uint bit pattern; for example, -1 becomes 0xFFFFFFFF.
  /// </summary>
  public void rfurri(nint bitmap, int left, int top, int width, int height, int color) { lock (s_syncRoot) { GetNativeFunction<hknzxu.fcfunq>().Invoke(bitmap, left, top, width, height, (uint)color); } }
public void rfurrj(nint bitmap, nint page, int x, int y, int width, int height, int rotation, hknzxw flags)
  { lock (s_syncRoot) { GetNativeFunction<hknzxu.fcfunr>().Invoke(bitmap, page, x, y, width, height, rotation, flags); } }
            public void rfurrk(nint bitmap)
 {
  lock (s_syncRoot)
   { GetNativeFunction<hknzxu.fcfuns>().Invoke(bitmap); } }
            /// <summary>
            /// Both out values are written by the native call while the lock is held, and the bool
            /// it returns is passed straight back to the caller.
            /// </summary>
            public bool rfurrl(nint handle, int index, out double width, out double height)
     { lock (s_syncRoot) { return GetNativeFunction<hknzxu.fcfunh>().Invoke(handle, index, out width, out height); } }
            public nint rfurrm(nint handle, FPDF_ANNOTATION_SUBTYPE subtype)
    {
            lock (s_syncRoot)
   { return GetNativeFunction<hknzxu.fcfuni>().Invoke(handle, subtype);
}
 }
 public nint rfurrn(nint handle)
   {
 lock (s_syncRoot)
 {
  return GetNativeFunction<hknzxu.fcfunj>().Invoke(handle); }
   }
  public bool rfurro(nint first, nint second)
        {lock (s_syncRoot) {
            return GetNativeFunction<hknzxu.fcfunl>().Invoke(first, second); } }
  public void rfurrp(nint handle) { lock (s_syncRoot) { GetNativeFunction<hknzxu.fcfunp>().Invoke(handle); } }
public nint rfurrq(nint handle, string name, float size)
  {lock (s_syncRoot)
            {
    return GetNativeFunction<hknzxu.fcfunk>().Invoke(handle, name, size); } }
   public bool rfurrr(nint handle, string text)
    { lock (s_syncRoot)
            {
     return GetNativeFunction<hknzxu.fcfuno>().Invoke(
     handle, text); } }
   public void rfurrs(nint first, nint second)
    { lock (s_syncRoot) { GetNativeFunction<hknzxu.fcfunt>().Invoke(first, second); } }
  public bool rfurrt(nint handle)
{
    lock (s_syncRoot) { return GetNativeFunction<hknzxu.fcfunu>().Invoke(handle);
    }
   }
  public bool rfurru(nint handle, hknzyd value)
    { lock (s_syncRoot) { return GetNativeFunction<hknzxu.fcfunm>().Invoke(handle, value); } }
   public bool rfurrv(nint handle, hknzyd value) { lock (s_syncRoot) { return GetNativeFunction<hknzxu.fcfunn>().Invoke(handle, value); } }
            public void rfurrw(nint handle, double value1, double value2, double value3, double value4, double value5, double value6)
    { lock (s_syncRoot) { GetNativeFunction<hknzxu.fcfunv>().Invoke(handle, value1, value2, value3, value4, value5, value6); } }
 /// <summary>
 /// The colour channels are passed here as uint values, while rfurry below passes them as bytes to
 /// a different native delegate.
 /// </summary>
 public bool rfurrx(nint handle, uint red, uint green, uint blue, uint alpha)
  { lock (s_syncRoot) { return GetNativeFunction<hknzxu.fcfunw>().Invoke(handle, red, green, blue, alpha); }
  }

            public bool rfurry(nint handle, byte red, byte green, byte blue, byte alpha)
 {
  lock (s_syncRoot)
 {
    return GetNativeFunction<hknzxu.fcfunx>().Invoke(handle, red, green, blue, alpha); } } } }
