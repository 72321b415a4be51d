/*
 * Holds a fixed description of a table: a code array, per-element extra-bit counts, a base index,
 * an element count and a maximum length, with static fields for shared arrays and descriptor
 * instances.
 */
using AlleNo.Extensions;
using IronSoftware.Drawing;

// ReSharper disable once CheckNamespace
namespace AlleNo.Extensions {
    internal sealed class StaticTree {
        internal static readonly short[] StaticLiteralTree;

        internal static readonly short[] StaticDistanceTree;

        internal static readonly StaticTree LiteralDescriptor;

        internal static readonly StaticTree DistanceDescriptor;

        internal static readonly StaticTree BitLengthDescriptor;

        internal short[] Tree;

        internal int[] ExtraBits;

        internal int ExtraBase;

        internal int Elements;

        internal int MaxLength;

        /// <summary>
        /// Being private, it lets only this class create instances; the arrays are stored by
        /// reference and are not copied.
        /// </summary>
        private StaticTree(short[] tree, int[] extraBits, int extraBase, int elements, int maxLength) {
            Tree = tree;
            ExtraBits = extraBits;
            ExtraBase = extraBase;
            Elements = elements;
            MaxLength = maxLength;
        }
    }
}
