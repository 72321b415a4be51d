/*
 * Value struct with X and Y accessors, a two-argument constructor, Equals, GetHashCode and the ==
 * and != operators, all of which throw PlatformNotSupportedException. Because a struct's default
 * value bypasses declared constructors, default(yexrgx) or new yexrgx() still yields an instance,
 * but any member used on it throws.
 */
using IronXL.Extensions;
using System;

namespace IronXL.Extensions
{
    internal struct yexrgx
    {
        private int hwndNc;

        public yexrgx(int left, int top)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public int X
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
        public int Y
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
        /// Equals and GetHashCode both throw, so a yexrgx used as a Dictionary key or HashSet
        /// element fails as soon as it is hashed or compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
        public override int GetHashCode()
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        /// <summary>
        /// Both operators throw before reading either operand, so comparing two default values
        /// fails too.
        /// </summary>
        public static bool operator !=(yexrgx cr1, yexrgx cr2)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }

        public static bool operator ==(yexrgx cr1, yexrgx cr2)
        {
            throw new PlatformNotSupportedException(yexrgn.yrrxdv);
        }
    }
}
