/*
 * Declares internal drawing types shaped like the System.Drawing bitmap, brush and class-attribute
 * surface, where every constructor and nearly every method throws PlatformNotSupportedException
 * with the message mafjel.grdwfc. Code written against these types compiles, but creating or using
 * a bitmap, the attribute or a brush subclass fails at run time with that exception. No state is
 * held and no call order matters, because nothing runs past the first throw. Only Brush's abstract
 * Clone and its two Dispose methods do not throw.
 */
namespace AlleNo.Extensions {
	using System;
	using System.ComponentModel;
	using System.Drawing.Imaging;
	using System.IO;

	using System.Drawing;

	/// <summary>
	/// Derives from mafjfg, and because each constructor throws, new never hands a caller a Bitmap
	/// instance.
	/// </summary>
	internal sealed class Bitmap : mafjfg {

		public Bitmap(mafjfg original) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public Bitmap(mafjfg original, System.Drawing.Size newSize) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public Bitmap(mafjfg original, int width, int height) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public Bitmap(int width, int height) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public Bitmap(int width, int height, mafjfc graphics) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public Bitmap(int width, int height, System.Drawing.Imaging.PixelFormat format) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public Bitmap(int width, int height, int stride, System.Drawing.Imaging.PixelFormat format, System.IntPtr scan0) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public Bitmap(System.IO.Stream stream) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public Bitmap(System.IO.Stream stream, bool useIcm) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public Bitmap(string filename) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public Bitmap(string filename, bool useIcm) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public Bitmap(System.Type type, string resource) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		/// <summary>
		/// Both Clone overloads throw before looking at rect or format, so even an empty or
		/// out-of-range rectangle yields the platform exception rather than an argument error.
		/// </summary>
		public Bitmap Clone(System.Drawing.Rectangle rect, System.Drawing.Imaging.PixelFormat format) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public Bitmap Clone(System.Drawing.RectangleF rect, System.Drawing.Imaging.PixelFormat format) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		/// <summary>
		/// The static factories throw for any handle value, IntPtr.Zero included, and never return
		/// a Bitmap.
		/// </summary>
		public static Bitmap FromHicon(System.IntPtr hicon) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public static Bitmap FromResource(System.IntPtr hinstance, string bitmapName) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.IntPtr GetHbitmap() { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.IntPtr GetHbitmap(System.Drawing.Color background) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.IntPtr GetHicon() { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public System.Drawing.Color GetPixel(int x, int y) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		/// <summary>
		/// LockBits never returns a mafjhg and UnlockBits also throws, so no lock and unlock
		/// pairing can ever take place.
		/// </summary>
		public mafjhg LockBits(System.Drawing.Rectangle rect, mafjic flags, System.Drawing.Imaging.PixelFormat format) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public mafjhg LockBits(System.Drawing.Rectangle rect, mafjic flags, System.Drawing.Imaging.PixelFormat format, mafjhg bitmapData) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public void MakeTransparent() { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public void MakeTransparent(System.Drawing.Color transparentColor) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public void SetPixel(int x, int y, System.Drawing.Color color) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public void SetResolution(float xDpi, float yDpi) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		public void UnlockBits(mafjhg bitmapData) { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
	}

	/// <summary>
	/// Can only be applied to classes; applying it compiles, but reading it through reflection runs
	/// this constructor and throws.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	internal sealed class DrawingClassAttribute : System.Attribute {

		public DrawingClassAttribute() { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
	}

	internal abstract class Brush : System.MarshalByRefObject, System.ICloneable, System.IDisposable {
		/// <summary>
		/// The parameterless Dispose below does not call this method, so an override here runs only
		/// if a subclass calls it itself.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}

		public abstract object Clone();

		/// <summary>
		/// Every derived brush constructor chains to this one, so constructing any subclass throws.
		/// </summary>
		protected Brush() { throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
		/// <summary>
		/// Completes without doing anything and without throwing.
		/// </summary>
		public void Dispose()
		{ }
		/// <summary>
		/// Throws for any handle, IntPtr.Zero included.
		/// </summary>
		protected internal void SetNativeBrush(IntPtr brush)
		{ throw new System.PlatformNotSupportedException(mafjel.grdwfc); }
	}
};
