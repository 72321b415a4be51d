/*
 * Serves numeric constants from a table read once from an embedded resource, and rebuilds typed
 * arrays from byte blobs. fmodpn, fmodpo, fmodpp and fmodpq index into the arrays of a
 * ConstantTable singleton that is created on first use. The resource name comes from fmodps, which
 * XORs a fixed literal with 99. Both the resource stream and each blob pass through fkgozn.fmodri
 * before a BinaryReader reads them.
 */
using System;
using System.IO;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal sealed class fkgozg
    {
        public static int fmodpn(int index)
        {
            // If that section's count was zero or negative, the array is null and this throws
            // NullReferenceException; a bad index throws IndexOutOfRangeException.
            return ConstantTable.Instance.Ints[index];
        }
        public static long fmodpo(int index)
        {
            return ConstantTable.Instance.Longs[index];
        }
        public static float fmodpp(int index)
        {
            return ConstantTable.Instance.Floats[index];
        }
        public static double fmodpq(int index)
        {
            return ConstantTable.Instance.Doubles[index];
        }
        public static Array fmodpr(byte[] data)
        {
            // The stream returned by fmodri is disposed when ReadArray returns or throws.
            using (var stream = fkgozn.fmodri(new MemoryStream(data)))
            {
                return ConstantTable.ReadArray(stream);
            }
        }

        public static string fmodps()
        {
            var chars = "-1\t+5".ToCharArray();
            for (int i = chars.Length - 1; i >= 0; i--)
                chars[i] = (char)(chars[i] ^ 99);
            return new string(chars);
        }

        sealed class ConstantTable
        {
            private static readonly ResourceNameProvider resourceName;
            public static readonly ConstantTable Instance;

            internal int[] Ints;
            internal long[] Longs;
            internal float[] Floats;
            internal double[] Doubles;

            static ConstantTable()
            {
                // Assigned before Instance because the constructor uses it.
                resourceName = new ResourceNameProvider(fmodps);
                Instance = new ConstantTable();
            }
            private ConstantTable()
            {
                var stream = fkgozn.fmodri(typeof(ConstantTable).GetTypeInfo().Assembly.GetManifestResourceStream(resourceName()));
                Load(stream);
            }

            /// <summary>
            /// The data holds four sections, ints, longs, floats and doubles, in that order, each
            /// an Int32 count XORed with its own mask followed by the values. Because the reader is
            /// sequential, the sections must be read in this order.
            /// </summary>
            private void Load(Stream stream)
            {
                var reader = new BinaryReader(stream);

                // A count of zero or less reads no values and leaves the array null, so the next
                // section starts right after the count.
                int count = reader.ReadInt32() ^ 861111279;
                if (count > 0)
                {
                    Ints = new int[count];
                    // Fills from the last index down: for a count of 3, --count gives 2, 1, 0, so
                    // the first stored value lands at the highest index.
                    while (--count >= 0)
                    {
                        Ints[count] = reader.ReadInt32() ^ (1638222519 ^ 264736969);
                    }
                }

                count = reader.ReadInt32() ^ 2033661349;
                if (count > 0)
                {
                    Longs = new long[count];
                    while (--count >= 0)
                    {
                        // The mask is a positive int widened to long, so only the low 32 bits are
                        // flipped.
                        Longs[count] = reader.ReadInt64() ^ 1655185737;
                    }
                }

                count = reader.ReadInt32() ^ 47647850;
                if (count > 0)
                {
                    Floats = new float[count];
                    while (--count >= 0)
                    {
                        // Floats and doubles are stored without a mask.
                        Floats[count] = reader.ReadSingle();
                    }
                }

                count = reader.ReadInt32() ^ 1903495565;
                if (count > 0)
                {
                    Doubles = new double[count];
                    while (--count >= 0)
                    {
                        Doubles[count] = reader.ReadDouble();
                    }
                }
            }

            /// <summary>
            /// A blob holds a type name, an Int32 length XORed with a mask, a kind byte, then the
            /// elements.
            /// </summary>
            internal static Array ReadArray(MemoryStream stream)
            {
                var reader = new BinaryReader(stream);

                string typeName = reader.ReadString();
                int length = reader.ReadInt32() ^ 1431563217;
                byte kind = reader.ReadByte();
                // Passing true makes an unresolvable name throw, even for kinds 1 and 2, which
                // never use the type.
                Type elementType = Type.GetType(typeName, true);

                if (kind == 1)
                {
                    var bytes = new byte[length];
                    // The count that Read returns is not checked, so bytes past the end of the
                    // stream stay zero.
                    reader.Read(bytes, 0, length);
                    return bytes;
                }
                if (kind == 2)
                {
                    // ReadChars decodes with the reader's default UTF-8 encoding, so length counts
                    // characters, not bytes.
                    return reader.ReadChars(length);
                }

                // A negative length makes CreateInstance throw before any element is read.
                var array = Array.CreateInstance(elementType, length);
                FillArray(kind, array, length, reader);
                return array;
            }

            private static void FillArray(byte kind, Array array, int length, BinaryReader reader)
            {
                // The kind is checked per element, so with a length of 0 any kind returns an empty
                // array. Otherwise an unknown kind throws InvalidOperationException on the first
                // element.
                for (int i = 0; i < length; i++)
                {
                    object value;
                    switch (kind)
                    {
                        case 3:
                            value = reader.ReadBoolean();
                            break;
                        case 4:
                            value = reader.ReadDouble();
                            break;
                        case 5:
                            value = reader.ReadInt16();
                            break;
                        case 6:
                            value = reader.ReadInt32();
                            break;
                        case 7:
                            value = reader.ReadInt64();
                            break;
                        case 8:
                            value = reader.ReadSByte();
                            break;
                        case 9:
                            value = reader.ReadSingle();
                            break;
                        case 10:
                            value = reader.ReadUInt16();
                            break;
                        case 11:
                            value = reader.ReadUInt32();
                            break;
                        case 12:
                            value = reader.ReadUInt64();
                            break;
                        case 13:
                            value = reader.ReadDecimal();
                            break;
                        default:
                            throw new InvalidOperationException();
                    }

                    // SetValue throws if the boxed value cannot be stored in the array's element
                    // type.
                    array.SetValue(value, i);
                }
            }
        }

        private delegate string ResourceNameProvider();
    }
}
