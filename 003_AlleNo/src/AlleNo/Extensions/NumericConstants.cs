/*
 * Serves numeric constants by index from four typed arrays read once from an embedded manifest
 * resource, and rebuilds typed arrays from byte blobs. The nested singleton loads on first access:
 * it gets the resource name from GetResourceName, passes the resource stream through
 * imbfrl.jichqk, and reads four count-prefixed sections in a fixed order. Counts and integer
 * entries are XOR-masked with fixed keys, while floats and doubles are stored as they are.
 * ReadArray passes its bytes through the same wrapper and decodes a length, a type name and a kind
 * byte into one array.
 */
namespace AlleNo.Extensions
{
    using System;
    using System.IO;
    using System.Reflection;

    internal class NumericConstants {
        public static int GetInt32(int index) {
            // The first call to any getter builds Instance. An index outside the section throws
            // IndexOutOfRangeException, and a section whose count was zero or less leaves its
            // array null, so reading from it throws NullReferenceException.
            return ConstantTable.Instance.Int32Values[index];
        }

        public static long GetInt64(int index) {
            return ConstantTable.Instance.Int64Values[index];
        }

        public static float GetSingle(int index) {
            return ConstantTable.Instance.SingleValues[index];
        }

        public static double GetDouble(int index) {
            return ConstantTable.Instance.DoubleValues[index];
        }

        public static System.Array ReadArray(byte[] data) {
            // The stream is disposed in the finally block even when decoding throws.
            Stream stream = imbfrl.jichqk(new MemoryStream(data));
            try {
                return ConstantTable.ReadArrayFrom(stream);
            }
            finally {
                if (stream != null) {
                    stream.Dispose();
                }
            }
        }

        public static string GetResourceName() {
            var chars = (
"òþÔä").ToCharArray();
            int i = chars.Length;
            // Walks the characters from the last to the first, XOR-ing each with a fixed key; the
            // result names the manifest resource.
            while ((--i) >= 0) {
                chars[i] = (char) (chars[i] ^ 149);
            }

            return new string(chars);
        }

        private delegate string ResourceNameProvider();

        private sealed class ConstantTable {
            /// <summary>
            /// Static initializers run in textual order, so this delegate is set before Instance's
            /// constructor calls it.
            /// </summary>
            private static readonly ResourceNameProvider ResourceName = GetResourceName;
            public static readonly ConstantTable Instance = new ConstantTable();
            internal int[] Int32Values;
            internal long[] Int64Values;
            internal float[] SingleValues;
            internal double[] DoubleValues;

            /// <summary>
            /// An explicit static constructor makes the type initialize on first use of a static
            /// member rather than at an earlier, runtime-chosen point.
            /// </summary>
            static ConstantTable() {
            }

            private ConstantTable() {
                Stream stream = imbfrl.jichqk(Assembly.GetExecutingAssembly().GetManifestResourceStream(ResourceName()));
                Load(stream);
            }

            private void Load(Stream input) {
                BinaryReader reader = new BinaryReader(input);

                // Each section's count has its own XOR key. Entries are filled from the last index
                // down, so with a count of 3 the reads land at indices 2, 1 and 0.
                int count = reader.ReadInt32() ^ 1986941853;
                if (count > 0) {
                    Int32Values = new int[count];
                    while ((--count) >= 0) {
                        Int32Values[count] = reader.ReadInt32() ^ 1027092773;
                    }
                }

                count = reader.ReadInt32() ^ 283250408;
                if (count > 0) {
                    Int64Values = new long[count];
                    while ((--count) >= 0) {
                        // The 64-bit entries are unmasked with a long key.
                        Int64Values[count] = reader.ReadInt64() ^ 993301116L;
                    }
                }

                count = reader.ReadInt32() ^ 747944011;
                if (count > 0) {
                    SingleValues = new float[count];
                    while ((--count) >= 0) {
                        // Float and double sections mask only their counts, not their entries.
                        SingleValues[count] = reader.ReadSingle();
                    }
                }

                count = reader.ReadInt32() ^ 246650597;
                if (count > 0) {
                    DoubleValues = new double[count];
                    while ((--count) >= 0) {
                        DoubleValues[count] = reader.ReadDouble();
                    }
                }
            }

            internal static Array ReadArrayFrom(Stream input) {
                BinaryReader reader = new BinaryReader(input);
                // Layout: masked length, length-prefixed type name, then a kind byte. The type
                // name is ignored for kinds 1 and 2.
                int length = reader.ReadInt32() ^ 1241787511;
                string typeName = reader.ReadString();
                byte kind = reader.ReadByte();

                if (kind == 1) {
                    byte[] bytes = new byte[length];
                    reader.Read(bytes, 0, length);
                    return bytes;
                }

                if (kind == 2) {
                    return reader.ReadChars(length);
                }

                // Passing true makes Type.GetType throw if the name cannot be resolved.
                Array result = Array.CreateInstance(Type.GetType(typeName, true), length);
                FillArray(kind, result, length, reader);
                return result;
            }

            /// <summary>
            /// Kinds 3 to 13 each map to one BinaryReader call. Any other kind throws
            /// InvalidOperationException, but only when length is above zero, since the switch runs
            /// inside the loop.
            /// </summary>
            private static void FillArray(byte kind, Array target, int length, BinaryReader reader) {
                for (int i = 0; i < length; i++) {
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

                    // The boxed value must fit the element type built from typeName, or SetValue
                    // throws.
                    target.SetValue(value, i);
                }
            }
        }
    }
}
