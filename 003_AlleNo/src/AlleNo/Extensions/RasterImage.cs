/*
 * Declares a raster image type with format, size, colour and resolution properties, thirteen
 * constructors, static factories, resolution queries, cloning, handle access, saving and
 * serialization. Every one of these members except Dispose raises PlatformNotSupportedException
 * with the message from mafjel.grdwfc. The constructors and the FromHbitmap, FromHicon and
 * FromImage factories all throw, so no path in this type produces an instance. The PixelFormat
 * property and many constructor parameters tie it to ImagePixelFormat, which behaves the same way,
 * so combining the two still ends in the exception at the first call.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace AlleNo.Extensions
{
    /// <summary>
    /// MarshalByRefObject lets an instance be used through a proxy across application-domain
    /// boundaries. ICloneable, IDisposable and ISerializable are implemented below, and only
    /// Dispose completes normally.
    /// </summary>
    internal sealed class RasterImage : MarshalByRefObject, ICloneable, IDisposable, ISerializable
    {
        /// <summary>
        /// Hidden tells designer serialization not to write this property's value into generated
        /// code, but the getter throws regardless.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsAlphaIndexed
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// Browsable(false) keeps the property out of property-grid listings, and reading it throws
        /// the same exception as every other getter here.
        /// </summary>
        [Browsable(false)]
        public ImagePixelFormat PixelFormat
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte BitsPerPixel
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsCanonical
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        [Browsable(false)]
        public int FormatValue
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        [Browsable(false)]
        public bool IsExtended
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsPremultiplied
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Name
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        [Browsable(false)]
        public string Summary
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// Unlike its neighbours, Width has no Browsable or DesignerSerializationVisibility
        /// attribute, so designers list it by default; its getter throws like the rest.
        /// </summary>
        public float Width
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        [Browsable(false)]
        public float Height
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UsesPremultipliedPadding
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        [Browsable(false)]
        public mafjfb ColorSpace
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        [Browsable(false)]
        public string ImageType
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsVector
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        public mafjfd Mode
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// Like every constructor here, this one throws before using source or colorSpace, so a
        /// null source is never checked and yields the same exception.
        /// </summary>
        public RasterImage(RasterImage source, mafjfb colorSpace)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The pixel-format overloads from here to the one taking only mafjfd, and the matching
        /// overloads that take a string name, share the same trailing parameters. Each throws
        /// without validating its arguments, so a null, zero or negative value makes no difference.
        /// </summary>
        public RasterImage(ImagePixelFormat pixelFormat, float resolution)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public RasterImage(ImagePixelFormat pixelFormat, float resolution, mafjfb colorSpace)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public RasterImage(ImagePixelFormat pixelFormat, float resolution, mafjfb colorSpace, mafjfd mode)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public RasterImage(ImagePixelFormat pixelFormat, float resolution, mafjfb colorSpace, mafjfd mode, byte bitsPerPixel)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public RasterImage(ImagePixelFormat pixelFormat, float resolution, mafjfb colorSpace, mafjfd mode, byte bitsPerPixel, bool premultiplied)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public RasterImage(ImagePixelFormat pixelFormat, float resolution, mafjfd mode)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public RasterImage(string name, float resolution)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public RasterImage(string name, float resolution, mafjfb colorSpace)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public RasterImage(string name, float resolution, mafjfb colorSpace, mafjfd mode)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public RasterImage(string name, float resolution, mafjfb colorSpace, mafjfd mode, byte bitsPerPixel)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public RasterImage(string name, float resolution, mafjfb colorSpace, mafjfd mode, byte bitsPerPixel, bool premultiplied)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public RasterImage(string name, float resolution, mafjfd mode)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// Clone throws, so ICloneable consumers get the exception rather than a copy.
        /// </summary>
        public object Clone()
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// Returns without doing anything; since no constructor can complete, there is nothing to
        /// release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Equals and GetHashCode both throw, so any hash-based collection or equality comparison
        /// involving an instance fails.
        /// </summary>
        public override bool Equals(object obj)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// Every static factory throws without reading its arguments, so a zero IntPtr handle or a
        /// null image gives the same exception as a valid one.
        /// </summary>
        public static RasterImage FromHbitmap(IntPtr handle)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public static RasterImage FromHicon(IntPtr handle)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public static RasterImage FromImage(object image)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public static RasterImage FromImage(object image, IntPtr palette)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public override int GetHashCode()
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// Both resolution getters and ScaleResolution throw whatever unit or factor is passed,
        /// including zero.
        /// </summary>
        public float GetResolution()
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public float GetResolution(mafjfc unit)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public float ScaleResolution(float factor)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// As an explicit interface implementation, this is callable only through an ISerializable
        /// reference, so a serializer that invokes it gets the exception instead of a filled
        /// SerializationInfo.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo si, StreamingContext context)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// GetHandle throws, so no native handle is ever handed out and none needs freeing.
        /// </summary>
        public IntPtr GetHandle()
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// Both Save overloads throw before touching destination, so nothing is written and a null
        /// destination is never checked.
        /// </summary>
        public void Save(object destination)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public void Save(object destination, mafjfc format)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// ToString throws, so logging or interpolating an instance raises the exception too.
        /// </summary>
        public override string ToString()
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }
    }
}
