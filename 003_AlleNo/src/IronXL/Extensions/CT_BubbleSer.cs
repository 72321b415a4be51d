/*
 * Defines two yexoez nodes, and each passes a fixed kind from yexryu.qobowp and an owner to the
 * base constructor. yexoeg holds two yexoew references. yexoeh holds the same two plus an index
 * array, a single index and a flag. All of these are plain stored values with no checks or side
 * effects.
 */
using System;
using System.CodeDom.Compiler;
namespace IronXL.Extensions
{
    /// <summary>
    /// Setters store the given yexoew as is, and null is accepted.
    /// </summary>
    internal sealed class yexoeg : yexoez
    {
        private yexoew firstItem;
        private yexoew secondItem;
        public yexoeg(yexogo owner)
            : base((yexobu)yexryu.qobowp(12), owner)
        {
        }
        public yexoew qkeqfv
        {
            get
            {
                return firstItem;
            }
            set
            {
                firstItem = value;
            }
        }
        public yexoew qkeqfw
        {
            get
            {
                return secondItem;
            }
            set
            {
                secondItem = value;
            }
        }
    }
    internal sealed class yexoeh : yexoez
    {
        private yexoew firstItem;
        private yexoew secondItem;
        /// <summary>
        /// The setter stores the array reference, not a copy, so later changes made through the
        /// caller's array show up here.
        /// </summary>
        private int[] indices;
        /// <summary>
        /// Stored separately from Indices, and nothing here keeps it within that array's bounds.
        /// </summary>
        private int index;
        private bool flag;
        public yexoeh(yexogo owner)
            : base((yexobu)yexryu.qobowp(633), owner)
        {
        }
        public yexoew egptlb
        {
            get
            {
                return firstItem;
            }
            set
            {
                firstItem = value;
            }
        }
        public yexoew egptlc
        {
            get
            {
                return secondItem;
            }
            set
            {
                secondItem = value;
            }
        }
        public int[] Indices
        {
            get
            {
                return indices;
            }
            set
            {
                indices = value;
            }
        }
        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }
        public bool Flag
        {
            get
            {
                return flag;
            }
            set
            {
                flag = value;
            }
        }
    }
}
