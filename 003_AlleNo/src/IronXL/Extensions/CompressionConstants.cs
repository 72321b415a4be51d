/*
 * Holds shared numeric and character settings for the compression code and a helper that allocates
 * jagged arrays. The compressing stream's constructor reads MinBlockSize and MaxBlockSize as the
 * inclusive limits on block size.
 */
using System.Runtime.CompilerServices;

namespace IronXL.Extensions
{
    internal static class CompressionConstants
    {
        public static readonly int ValueA;
        public static readonly int MinBlockSize;
        public static readonly int MaxBlockSize;
        public static readonly int ValueB;
        public static readonly int ValueC;

        public static readonly char SymbolA;
        public static readonly char SymbolB;

        public static readonly int ValueD;
        public static readonly int ValueE;
        public static readonly int ValueF;
        public static readonly int ValueG;
        public static readonly int ValueH;
        internal static readonly int ValueI;


        /// <summary>
        /// Allocates every row separately, so rows share no storage. For example, rows 2 and
        /// columns 3 give two distinct arrays of three default values. A rows value of zero yields
        /// an empty outer array.
        /// </summary>
        internal static T[][] CreateJaggedArray<T>(int rows, int columns)
        {
            T[][] t =   new T[rows][];

            for (int i = 0; i < rows; i++)
            {
                t[i]     =  new T[columns];
            }

            return t;
        }
    }
}
