/*
 * Serves numeric constants and arrays that are stored in a masked binary form rather than written
 * in code. An embedded resource, whose name is unmasked at runtime, is read once into a lazily
 * built singleton table, and the GetXxx methods index into its typed arrays. DecodeArray handles a
 * separate byte blob that carries a type name, a masked length and a type code, and rebuilds an
 * array of that element type.
 */
using System;
using System.IO;
using System.Reflection;
using IronXL.Extensions;

namespace IronXL.Extensions {
    internal sealed class EncryptedConstants     {
        /// <summary>
        /// Indexes the shared table, so the first call of any getter loads the whole resource; an
        /// index outside the stored count throws IndexOutOfRangeException.
        /// </summary>
        public static int GetInt32(int index) {
            return EncryptedConstants.ConstantTable.Instance.ints[index];
        }

        public static long GetInt64(int index) {
            return EncryptedConstants.ConstantTable.Instance.longs[index];
        }

        public static float GetSingle(int index) {
            return EncryptedConstants.ConstantTable.Instance.floats[index];
        }

        public static double GetDouble(int index) {
            return EncryptedConstants.ConstantTable.Instance.doubles[index];
        }

        /// <summary>
        /// The stream returned by yexrzb.qobowp is the one disposed here, and ReadArray consumes it
        /// from its current position.
        /// </summary>
        public static Array DecodeArray(byte[] data) {
            using (MemoryStream memoryStream = yexrzb.qobowp((Stream) new MemoryStream(data)))
                return EncryptedConstants.ConstantTable.ReadArray(memoryStream);
        }

        public static string GetResourceName() {
            // The resource name is rebuilt by XOR-ing each character with the same constant,
            // walking from the last character down to the first.
            char[] chArray = "ÍáËð".ToCharArray();
            char[] chArray1 = chArray;
		for (int i = chArray1.Length - 0x1; i >= 0x0; i--) {
                chArray1[i] = (char) ((int) chArray1[i] ^ 0x87);
            }
		return new string(chArray1);
        }

        private sealed class ConstantTable
        {
            /// <summary>
            /// Declared above Instance because static initializers run in textual order, so the
            /// provider exists before the constructor asks it for the resource name.
            /// </summary>
            private static readonly ResourceNameProvider resourceNameProvider = new ResourceNameProvider(EncryptedConstants.GetResourceName);

            public static readonly ConstantTable
                Instance = new ConstantTable();
            internal int[] ints;
            internal long[] longs;
            internal float[] floats;

            internal double[] doubles;

            private ConstantTable()
            {
                // The constructor loads everything eagerly, so a missing resource or a short
                // stream fails during type initialization and surfaces as
                // TypeInitializationException on the first getter call.
                MemoryStream memoryStream = yexrzb.qobowp(typeof(ConstantTable).GetTypeInfo()
                    .Assembly.GetManifestResourceStream(resourceNameProvider.Invoke()));
                Load((Stream) memoryStream);
            }

            private void Load(Stream stream) {
                BinaryReader binaryReader = new BinaryReader(stream);

                // Each section is a masked Int32 count followed by that many values; a count of
                // zero or less leaves that array null.
                int count = binaryReader.ReadInt32() ^ 732889871;
                if (count > 0) {
                    ints = new int[count];
                    // The pre-decrement fills from the last index down, so the first value in the
                    // stream lands at index count-1; with count 3 the stored order a, b, c becomes
                    // [c, b, a].
                    while (--count >= 0) {
                        ints[count] = binaryReader.ReadInt32() ^ 849067296;
                    }
                }

                count = binaryReader.ReadInt32() ^ 543500673;
                if (count > 0) {
                    longs = new long[count];
                    while (--count >= 0) {
                        longs[count] = binaryReader.ReadInt64() ^ 1940061237L;
                    }
                }

                count = binaryReader.ReadInt32() ^ 635833725;
                if (count > 0) {
                    floats = new float[count];
                    while (--count >= 0) {
                        // Unlike the integer sections, float and double values are stored without
                        // a mask.
                        floats[count] = binaryReader.ReadSingle();
                    }
                }

                count = binaryReader.ReadInt32() ^ 1990109163;
                if (count > 0) {
                    doubles = new double[count];
                    while (--count >= 0) {
                        doubles[count] = binaryReader.ReadDouble();
                    }
                }
            }

            internal static Array ReadArray
                (MemoryStream stream) {
                var binaryReader = new BinaryReader((Stream) stream);
                var typeName = binaryReader.ReadString();
                var length = binaryReader.ReadInt32() ^ 371542642;
                var typeCode = binaryReader.ReadByte();
                // The type is resolved before the code is checked, so an unknown type name throws
                // even for byte and char arrays, which never use it.
                var type = Type.GetType(typeName, true);

                // Codes 1 and 2 bypass FillArray and read the whole block in one call.
                if (typeCode == 1) {
                    var bytes = new byte[length];
                    binaryReader.Read(bytes, 0, length);
                    return bytes;
                }

                if (typeCode == 2) {
                    return binaryReader.ReadChars(length);
                }

                // For the remaining codes, the element type named in the stream must match what
                // FillArray reads, since SetValue rejects a boxed value of another type.
                var array = Array.CreateInstance(type, length);
                FillArray(typeCode, array, length, binaryReader);
                return array;
            }

            private static void FillArray(byte typeCode, Array a, int b, BinaryReader c) {
                // Evaluates to 0, so elements are filled from index 0 upward in stream order.
                var num = 264 >> 11;
                while (num < b) {
                    object obj;
                    switch (typeCode) {
                        case 3:
                            obj = c.ReadBoolean();
                            break;

                        case 4:
                            obj = c.ReadDouble();
                            break;

                        case 5:
                            obj = c.ReadInt16();
                            break;

                        case 6:
                            obj = c.ReadInt32();
                            break;

                        case 7:
                            obj = c.ReadInt64();
                            break;

                        case 8:
                            obj = c.ReadSByte();
                            break;

                        case 9:
                            obj = c.ReadSingle();
                            break;

                        case 10:
                            obj = c.ReadUInt16();
                            break;

                        case 11:
                            obj = c.ReadUInt32();
                            break;

                        case 12:
                            obj = c.ReadUInt64();
                            break;

                        case 13:
                            obj = c.ReadDecimal();
                            break;

                        // Any code outside 3 to 13 stops the fill at the first element.
                        default:
                            throw new InvalidOperationException();
                    }

                    a.SetValue(obj, num);
                    num++;
                }
            }
        }

        private delegate string
            ResourceNameProvider();
    }
}
