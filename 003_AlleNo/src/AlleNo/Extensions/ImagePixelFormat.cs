/*
 * Exposes a pixel-format type whose whole surface raises PlatformNotSupportedException with the
 * message held in mafjel.grdwfc: the static format properties, the name, the constructors, the
 * per-colour-space queries, equality and text conversion. Dispose is the one member that returns
 * normally, and it does nothing. No state is kept and call order does not matter, since any call
 * other than Dispose ends in the exception.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class ImagePixelFormat : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Families and the three static format properties below throw on every read, so callers
        /// cannot cache or enumerate formats through this type.
        /// </summary>
        public static ImagePixelFormat[] Families
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        public static ImagePixelFormat LogicalFormat
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        public static ImagePixelFormat FileFormat
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        public static ImagePixelFormat DeviceFormat
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        public string Name
        {
            get
            {
                throw new PlatformNotSupportedException(mafjel.grdwfc);
            }
        }

        /// <summary>
        /// Each of the three constructor forms throws before an object is returned, and none checks
        /// its argument first, so a null name gives the same exception as any other.
        /// </summary>
        public ImagePixelFormat(mafjgb format)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public ImagePixelFormat(string name)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public ImagePixelFormat(string name, mafjga format)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// Returns without doing anything, which lets a using block around an instance end without
        /// throwing.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Equals and GetHashCode both throw, so using an instance as a dictionary key or in a hash
        /// set fails as soon as it is hashed or compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public int GetBitsPerPixel(mafjfb colorSpace)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public int GetAttributes(mafjfb colorSpace)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public int GetBitCount(mafjfb colorSpace)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// The Obsolete attribute makes the compiler warn callers toward Families, which throws the
        /// same exception as this method.
        /// </summary>
        [Obsolete("Do not use method GetFamilies, use property Families instead")]
        public static ImagePixelFormat[] GetFamilies(mafjfc flags)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public override int GetHashCode()
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public int GetIndexed(mafjfb colorSpace)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public string GetName(int value)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        public bool IsDefined(mafjfb colorSpace)
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }

        /// <summary>
        /// ToString throws, so string interpolation or concatenation with an instance raises the
        /// exception as well.
        /// </summary>
        public override string ToString()
        {
            throw new PlatformNotSupportedException(mafjel.grdwfc);
        }
    }
}
