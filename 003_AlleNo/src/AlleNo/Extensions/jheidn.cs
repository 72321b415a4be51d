/*
 * Supplies numeric constants and arrays to the rest of the program by reading them from binary
 * data rather than from literals. On first use, a private singleton table opens an embedded
 * manifest resource whose name is built at runtime. It passes that stream through jheidv.nbvwmz
 * and reads four sections of int, long, float and double values. The static getters nbvwjx through
 * nbvwka index straight into those section arrays. nbvwkb instead parses a caller-supplied byte
 * array into a typed Array described by a type name, a masked length and a kind code.
 */
using System;
using System.IO;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal class jheidn
    {
        /// <summary>
        /// A section whose stored count was zero or less leaves its array null, so any index into
        /// it throws; an index past the count throws IndexOutOfRangeException.
        /// </summary>
        public static int nbvwjx(int index)
        {
            return ConstantTable.Instance.Int32Values[index];
        }

        public static long nbvwjy(int index)
        {
            return ConstantTable.Instance.Int64Values[index];
        }

        public static float nbvwjz(int index)
        {
            return ConstantTable.Instance.SingleValues[index];
        }

        public static double nbvwka(int index)
        {
            return ConstantTable.Instance.DoubleValues[index];
        }

        public static Array nbvwkb(byte[] data)
        {
            // The input bytes go through the same jheidv.nbvwmz step as the resource before
            // parsing, and the returned stream is disposed when the block exits.
            using (MemoryStream memoryStream = jheidv.nbvwmz(new MemoryStream(data)))
            {
                return ConstantTable.ReadArray(memoryStream);
            }
        }

        public static string nbvwkc()
        {
            // Each character is XORed with 'h', from the last index to the first; the resulting
            // string serves only as the manifest resource name.
            char[] array = "\u0018<\u000C#".ToCharArray();
            int num = array.Length;
            while (--num >= 0)
            {
                array[num] = (char)(array[num] ^ 'h');
            }
            return new string(array);
        }

        private sealed class ConstantTable
        {
            private static readonly ResourceNameProvider ResourceName;

            public static readonly ConstantTable Instance;

            internal int[] Int32Values;

            internal long[] Int64Values;

            internal float[] SingleValues;

            internal double[] DoubleValues;

            static ConstantTable()
            {
                // ResourceName must be assigned before Instance, because the instance constructor
                // calls it to find the resource.
                ConstantTable.ResourceName = new ResourceNameProvider(jheidn.nbvwkc);
                ConstantTable.Instance = new ConstantTable();
            }

            private ConstantTable()
            {
                Stream manifestResourceStream = typeof(ConstantTable).GetTypeInfo().Assembly.GetManifestResourceStream(ConstantTable.ResourceName());
                MemoryStream stream = jheidv.nbvwmz(manifestResourceStream);
                this.Load(stream);
            }

            private void Load(Stream input)
            {
                BinaryReader binaryReader = new BinaryReader(input);

                // Each section begins with an Int32 count XORed with its own constant. Elements
                // are then stored from the last index down, so a count of 3 fills indices 2, 1, 0
                // in stream order.
                int count = binaryReader.ReadInt32() ^ 569007091;
                if (count > 0)
                {
                    this.Int32Values = new int[count];
                    while (--count >= 0)
                    {
                        // Int32 elements are unmasked with a second constant and Int64 elements
                        // with a long constant, while floats and doubles are stored unmasked.
                        this.Int32Values[count] = binaryReader.ReadInt32() ^ 113124942;
                    }
                }

                count = binaryReader.ReadInt32() ^ 1075168765;
                if (count > 0)
                {
                    this.Int64Values = new long[count];
                    while (--count >= 0)
                    {
                        this.Int64Values[count] = binaryReader.ReadInt64() ^ 1928785976L;
                    }
                }

                count = binaryReader.ReadInt32() ^ 1632192161;
                if (count > 0)
                {
                    this.SingleValues = new float[count];
                    while (--count >= 0)
                    {
                        this.SingleValues[count] = binaryReader.ReadSingle();
                    }
                }

                count = binaryReader.ReadInt32() ^ 74452938;
                if (count > 0)
                {
                    this.DoubleValues = new double[count];
                    while (--count >= 0)
                    {
                        this.DoubleValues[count] = binaryReader.ReadDouble();
                    }
                }
            }

            /// <summary>
            /// The layout is a length-prefixed type name, an XOR-masked Int32 length, a kind byte,
            /// then the elements. Type.GetType with throwOnError true throws for an unresolvable
            /// name, even for kinds 1 and 2, which ignore the type.
            /// </summary>
            internal static Array ReadArray(MemoryStream input)
            {
                BinaryReader binaryReader = new BinaryReader(input);
                string typeName = binaryReader.ReadString();
                int length = binaryReader.ReadInt32() ^ 898022411;
                byte kind = binaryReader.ReadByte();
                Type elementType = Type.GetType(typeName, true);

                // Kind 1 returns a raw byte array and kind 2 a char array, both read in bulk
                // without consulting elementType.
                if (kind == 1)
                {
                    byte[] bytes = new byte[length];
                    binaryReader.Read(bytes, 0, length);
                    return bytes;
                }

                if (kind == 2)
                {
                    return binaryReader.ReadChars(length);
                }

                // Kinds 3 to 13 build an array of the resolved element type and box each value
                // read; SetValue throws if the boxed value does not fit that element type.
                Array result = Array.CreateInstance(elementType, length);
                ConstantTable.FillArray(kind, result, length, binaryReader);
                return result;
            }

            private static void FillArray(byte kind, Array target, int length, BinaryReader reader)
            {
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
                        // Any other kind throws on the first element; with a length of 0 the loop
                        // never runs, and an empty array is returned.
                        default:
                            throw new InvalidOperationException();
                    }
                    target.SetValue(value, i);
                }
            }
        }

        /// <summary>
        /// Lets the static constructor hold nbvwkc as the source of the resource name.
        /// </summary>
        private delegate string ResourceNameProvider();
    }
}
