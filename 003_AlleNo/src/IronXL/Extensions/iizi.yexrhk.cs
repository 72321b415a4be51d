/*
 * Provides a pen type with the shape of a desktop drawing pen: constructors taking a brush or
 * colour with an optional width, style properties for dashes, caps, joins and transform, and
 * matrix-style transform methods. Apart from Dispose, each member throws
 * PlatformNotSupportedException with the message from yexrgn.yrrxdv, so no drawing setting is
 * stored or applied. Every constructor throws, so a caller fails at construction and never reaches
 * the setters. Code that needs a working pen has to avoid this type altogether.
 */
using System;
using System.Drawing;

namespace IronXL.Extensions
{

    /// <summary>
    /// Sealed and internal, so only this assembly sees it and no subclass can supply working
    /// members.
    /// </summary>
    internal sealed class Pen : MarshalByRefObject, ICloneable, IDisposable
    {

        /// <summary>
        /// Throws for any brush, including null, before the argument is inspected.
        /// </summary>
        public Pen(yexrgs brush)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public Pen(yexrgs brush, float width)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public Pen(Color color)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// Width is never validated or stored, so a zero or negative width produces the same
        /// exception as a valid one.
        /// </summary>
        public Pen(Color color, float width)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// Both accessors throw, so even assigning a value in an object initializer raises the
        /// exception rather than being ignored.
        /// </summary>
        public yexrlr Alignment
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

        public yexrgs Brush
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

        public Color Color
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

        /// <summary>
        /// No array is copied or checked, so reading and writing both throw whatever the array
        /// length.
        /// </summary>
        public float[] CompoundArray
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

        public yexrkw CustomEndCap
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

        public yexrkw CustomStartCap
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

        public yexrkx DashCap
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

        public float DashOffset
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

        /// <summary>
        /// As with CompoundArray, an empty or null pattern is not told apart from a valid one.
        /// </summary>
        public float[] DashPattern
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

        public yexrky DashStyle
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

        public yexrlk EndCap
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

        public yexrll LineJoin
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

        public float MiterLimit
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

        /// <summary>
        /// The only property of this type without a setter; the getter throws like the rest.
        /// </summary>
        public yexrls PenType
        {
            get
            {
                throw new PlatformNotSupportedException(yexrgn.yrrxdv);
            }
        }

        public yexrlk StartCap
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

        /// <summary>
        /// The matrix is never held, so the transform methods below have nothing to multiply,
        /// rotate, scale or reset.
        /// </summary>
        public yexrlm Transform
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

        public float Width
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

        /// <summary>
        /// Throws instead of returning a copy, so ICloneable callers get the exception rather than
        /// a null result.
        /// </summary>
        public object Clone()
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// Empty so disposal never throws; nothing is allocated that would need releasing.
        /// </summary>
        public void Dispose()
        {

        }

        public void MultiplyTransform(yexrlm matrix)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// Overloads with an order argument behave exactly like those without it, because the order
        /// value is never read.
        /// </summary>
        public void MultiplyTransform(yexrlm matrix, yexrln order)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public void ResetTransform()
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// No angle normalisation takes place, so any float, including NaN, reaches the same throw.
        /// </summary>
        public void RotateTransform(float angle)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public void RotateTransform(float angle, yexrln order)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public void ScaleTransform(float sx, float sy)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public void ScaleTransform(float sx, float sy, yexrln order)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// Sets no caps, individually or together; the three cap properties above throw as well, so
        /// no other route sets them.
        /// </summary>
        public void SetLineCap(yexrlk startCap, yexrlk endCap, yexrkx dashCap)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public void TranslateTransform(float dx, float dy)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// Like the other transform methods, throws whatever dx, dy and order are.
        /// </summary>
        public void TranslateTransform(float dx, float dy, yexrln order)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
    }
}
