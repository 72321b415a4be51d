/*
 * Combines two hash codes by rotating the first with shift amounts from ConstantTable, adding the
 * first back, then XORing in the second.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class HashHelpers
    {
        public static int Combine(int h1, int h2)
        {
            uint rotated = (uint)(h1 << ConstantTable.GetInt32(3) | (int)((uint)h1 >> ConstantTable.GetInt32(71)));
            return (int)rotated + h1 ^ h2;
        }

        public static readonly int RandomSeed = Guid.NewGuid().GetHashCode();
    }
}
