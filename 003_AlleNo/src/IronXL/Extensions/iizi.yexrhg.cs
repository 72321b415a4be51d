/*
 * Provides an icon type with the public shape of a desktop icon class. Apart from Dispose, every
 * member throws PlatformNotSupportedException carrying the message held in yexrgn.yrrxdv. Every
 * constructor throws, so code that loads an icon from a stream, a file, a resource or another icon
 * fails at construction, before any property is read. Dispose is empty, so disposal in a using
 * block or a finally path completes without raising.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System;
using System.Drawing;
using System.IO;

namespace IronXL.Extensions
{

    /// <summary>
    /// Implements ICloneable, IDisposable and ISerializable so it can stand where those interfaces
    /// are expected; only IDisposable is honoured without an exception.
    /// </summary>
    internal sealed class Icon : MarshalByRefObject, ICloneable, IDisposable, ISerializable
    {

        public Icon(Icon original, Size size)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public Icon(Icon original, int width, int height)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public Icon(Stream stream)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public Icon(Stream stream, Size size)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public Icon(Stream stream, int width, int height)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public Icon(string fileName)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public Icon(string fileName, Size size)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public Icon(string fileName, int width, int height)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public Icon(Type type, string resource)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        [Browsable(false)]
        public IntPtr Handle
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }

        [Browsable(false)]
        public int Height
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

        [Browsable(false)]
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
        /// Left empty so cleanup paths never throw; no handle or other state is held to release.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// The throw happens before the argument is looked at, so a null or missing path yields
        /// PlatformNotSupportedException rather than an argument or file error.
        /// </summary>
        public static Icon ExtractAssociatedIcon(string filePath)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public static Icon FromHandle(IntPtr handle)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public void Save(Stream outputStream)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// Explicit interface member, so a formatter that serializes through ISerializable receives
        /// the exception here.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public yexrgp ToBitmap()
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// Also throws, so string interpolation, concatenation or a debugger display that calls
        /// ToString on an instance raises the exception.
        /// </summary>
        public override string ToString()
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
    }
}
