/*
 * Defines the abstract base for images with the shape of a desktop image API: size and resolution
 * properties, metadata items, frames, palette, static loaders from files, streams and bitmap
 * handles, pixel-format helpers, and save methods. Every property accessor and method throws
 * PlatformNotSupportedException with the message from yexrgn.yrrxdv, except the constructor and
 * the two Dispose methods, which do nothing. Unlike Icon and Pen, the constructor succeeds, so
 * derived types in this assembly can be created and passed around, but any member read on them
 * fails. Static factories such as FromFile and FromStream throw before touching their arguments,
 * so no file is opened and no stream is read.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System;
using System.Drawing;
using System.IO;

namespace IronXL.Extensions
{

    /// <summary>
    /// ImmutableObject is designer metadata only and has no runtime effect; the setters below throw
    /// anyway.
    /// </summary>
    [ImmutableObject(true)]
    internal abstract class Image : MarshalByRefObject, ICloneable, IDisposable, ISerializable
    {

        /// <summary>
        /// Internal and empty, so only classes in this assembly can derive, and constructing a
        /// derived instance does not throw.
        /// </summary>
        internal Image()
        {

        }

        [Browsable(false)]
        public int Flags
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }

        [Browsable(false)]
        public Guid[] FrameDimensionsList
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        public int Height
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }

        public float HorizontalResolution
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }

        /// <summary>
        /// Both accessors throw, so no palette is kept; Tag below behaves the same way.
        /// </summary>
        [Browsable(false)]
        public yexrjq Palette
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
            set
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }

        public SizeF PhysicalDimension
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }

        public yexrkl PixelFormat
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }

        [Browsable(false)]
        public int[] PropertyIdList
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }

        [Browsable(false)]
        public yexrkn[] PropertyItems
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }

        public yexrkd RawFormat
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }

        public Size Size
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }

        /// <summary>
        /// Even this untyped slot cannot hold a value: assignment throws rather than storing the
        /// object.
        /// </summary>
        [DefaultValue(null)]
        [Localizable(false)]
        public object Tag
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
            set
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }

        public float VerticalResolution
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }

        [DefaultValue(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Width
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }

        public object Clone()
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// Does not call Dispose(bool), so an override of that method in a derived class is not
        /// reached through this call.
        /// </summary>
        public void Dispose()
        {

        }

        protected virtual void Dispose(bool disposing)
        {

        }

        public static Image FromFile(string filename)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public static Image FromFile(string filename, bool useEmbeddedColorManagement)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// Throws before the handle is read, so a zero or invalid handle gives the same exception
        /// as a valid one.
        /// </summary>
        public static yexrgp FromHbitmap(IntPtr hbitmap)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public static yexrgp FromHbitmap(IntPtr hbitmap, IntPtr hpalette)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public static Image FromStream(Stream stream)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public static Image FromStream(Stream stream, bool useEmbeddedColorManagement)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// The two flag arguments are never read; all three FromStream overloads throw for any
        /// stream, including null, and leave its position unchanged.
        /// </summary>
        public static Image FromStream(Stream stream, bool useEmbeddedColorManagement, bool validateImageData)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// The ref argument is never written, so after the exception it still holds whatever value
        /// the caller passed in.
        /// </summary>
        public RectangleF GetBounds(ref yexrhf pageUnit)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public yexrjv GetEncoderParameterList(Guid encoder)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public int GetFrameCount(yexrjy dimension)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// This and the other static pixel-format helpers throw for every format value, so none of
        /// them can be used to classify a format.
        /// </summary>
        public static int GetPixelFormatSize(yexrkl pixfmt)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public yexrkn GetPropertyItem(int propid)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// The abort callback is never invoked and callbackData is never forwarded, because the
        /// exception comes first.
        /// </summary>
        public Image GetThumbnailImage(int thumbWidth, int thumbHeight, Image.GetThumbnailImageAbort callback, IntPtr callbackData)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public static bool IsAlphaPixelFormat(yexrkl pixfmt)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public static bool IsCanonicalPixelFormat(yexrkl pixfmt)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public static bool IsExtendedPixelFormat(yexrkl pixfmt)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public void RemovePropertyItem(int propid)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public void RotateFlip(yexrhn rotateFlipType)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// All five Save overloads throw without creating, opening or writing to the target, so a
        /// failed save leaves no partial file or stream output.
        /// </summary>
        public void Save(Stream stream, yexrkb encoder, yexrjv encoderParams)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public void Save(Stream stream, yexrkd format)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public void Save(string filename)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public void Save(string filename, yexrkb encoder, yexrjv encoderParams)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public void Save(string filename, yexrkd format)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// Multi-frame saving is unavailable as well; SaveAdd throws whether or not an image is
        /// given.
        /// </summary>
        public void SaveAdd(Image image, yexrjv encoderParams)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public void SaveAdd(yexrjv encoderParams)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// No frame becomes active, and frameIndex is not range-checked, so an out-of-range index
        /// gives the same exception as a valid one.
        /// </summary>
        public int SelectActiveFrame(yexrjy dimension, int frameIndex)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public void SetPropertyItem(yexrkn propitem)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// Explicit interface member, so formatters that serialize through ISerializable hit this
        /// throw.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// Signature of the callback taken by GetThumbnailImage; that method throws first, so this
        /// class never calls a delegate of this type.
        /// </summary>
        public delegate bool GetThumbnailImageAbort();
    }
}
