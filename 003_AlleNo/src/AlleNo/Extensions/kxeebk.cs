/*
 * Loads arrays of int, long, float and double constants from an embedded manifest resource and
 * returns them by index, and also rebuilds typed arrays from byte blobs. Both paths pass their
 * stream through kxeebs.xlhhxn before a BinaryReader parses it. The nested ConstantTable singleton
 * reads the resource once, when it is first used, and every getter shares that instance.
 */
using System;
using System.IO;
using System.Reflection;
namespace AlleNo.Extensions
{
    internal class kxeebk
    {
        private sealed class ConstantTable
        {
            /// <summary>
            /// Static initializers run in textual order, so this field must stay above Instance;
            /// otherwise the constructor would invoke a null delegate.
            /// </summary>
            private static readonly ResourceNameSource resourceName = xlhhvx;
            public static readonly ConstantTable Instance = new ConstantTable();
            internal int[] Ints;
            internal long[] Longs;
            internal float[] Floats;
            internal double[] Doubles;
            private ConstantTable() => Load(kxeebs.xlhhxn(Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName())));
            private void Load(Stream stream)
            {
                var reader = new BinaryReader(stream);
                // Each section starts with a count XORed with its own constant. A count of zero or
                // less leaves that array null, so its getter throws NullReferenceException. Values
                // are stored from the last index down, so for count 3 the stream's first value
                // lands at index 2.
                var count = reader.ReadInt32() ^ 2138994339;
                if (count > 0)
                {
                    Ints = new int[count];
                    while (--count >= 0)
                        Ints[count] = reader.ReadInt32() ^ 412702993;
                }

                count = reader.ReadInt32() ^ 706471954;
                if (count > 0)
                {
                    Longs = new long[count];
                    while (--count >= 0)
                        Longs[count] = reader.ReadInt64() ^ 935536952L;
                }

                // Only the counts of the float and double sections are masked; their values are
                // read as stored.
                count = reader.ReadInt32() ^ 1411306843;
                if (count > 0)
                {
                    Floats = new float[count];
                    while (--count >= 0)
                        Floats[count] = reader.ReadSingle();
                }

                count = reader.ReadInt32() ^ 75883280;
                if (count > 0)
                {
                    Doubles = new double[count];
                    while (--count >= 0)
                        Doubles[count] = reader.ReadDouble();
                }
            }

            /// <summary>
            /// The expected layout is a masked length, a type name and a kind byte. Kinds 1 and 2
            /// return byte and char arrays directly. Every other kind builds an array of the named
            /// type, and Type.GetType throws if that name cannot be resolved.
            /// </summary>
            internal static Array ReadArray(Stream stream)
            {
                var reader = new BinaryReader(stream);
                var length = reader.ReadInt32() ^ 1231236596;
                var typeName = reader.ReadString();
                var kind = reader.ReadByte();
                if (kind == 1)
                {
                    var bytes = new byte[length];
                    reader.Read(bytes, 0, length);
                    return bytes;
                }

                if (kind == 2)
                    return reader.ReadChars(length);
                var result = Array.CreateInstance(Type.GetType(typeName, throwOnError: true), length);
                FillArray(kind, result, length, reader);
                return result;
            }

            /// <summary>
            /// The kind selects the read method for each element; an unknown kind throws on the
            /// first element, but not when length is 0. SetValue needs the boxed value to fit the
            /// element type, for example kind 6 with an int array.
            /// </summary>
            private static void FillArray(byte kind, Array target, int length, BinaryReader reader)
            {
                for (var index = 0; index < length; index++)
                {
                    object value = kind switch
                    {
                        3 => reader.ReadBoolean(),
                        4 => reader.ReadDouble(),
                        5 => reader.ReadInt16(),
                        6 => reader.ReadInt32(),
                        7 => reader.ReadInt64(),
                        8 => reader.ReadSByte(),
                        9 => reader.ReadSingle(),
                        10 => reader.ReadUInt16(),
                        11 => reader.ReadUInt32(),
                        12 => reader.ReadUInt64(),
                        13 => reader.ReadDecimal(),
                        _ => throw new InvalidOperationException(),
                    };
                    target.SetValue(value, index);
                }
            }
        }

        private delegate string ResourceNameSource();

        /// <summary>
        /// An index outside the loaded table throws IndexOutOfRangeException.
        /// </summary>
        public static int xlhhvs(int index) => ConstantTable.Instance.Ints[index];

        public static long xlhhvt(int index) => ConstantTable.Instance.Longs[index];

        public static float xlhhvu(int index) => ConstantTable.Instance.Floats[index];

        public static double xlhhvv(int index) => ConstantTable.Instance.Doubles[index];

        /// <summary>
        /// The using declaration disposes the transformed stream once ReadArray returns.
        /// </summary>
        public static Array xlhhvw(byte[] data)
        {
            using Stream stream = kxeebs.xlhhxn(new MemoryStream(data));
            return ConstantTable.ReadArray(stream);
        }

        /// <summary>
        /// Supplies the resource name by XORing each character of a fixed string with 0x77.
        /// </summary>
        public static string xlhhvx()
        {
            var chars = "\u00010'\u0011".ToCharArray();
            for (var index = chars.Length - 1; index >= 0; index--)
                chars[index] = (char)(chars[index] ^ 0x77);
            return new string(chars);
        }

        /// <summary>
        /// Maps eight fixed inputs to fixed results, and anything else to -1; for example, 7 gives
        /// 7 and 3 gives -1.
        /// </summary>
        internal static int xlhhvy(int value)
        {
            return value switch
            {
                2 => -10,
                6 => -7,
                7 => 7,
                8 => -16,
                10 => -12,
                11 => -14,
                13 => -13,
                17 => -19,
                _ => -1,
            };
        }
    }
}
