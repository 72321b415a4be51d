/*
 * Loads typed constant tables once from an embedded manifest resource and serves them by index,
 * and also rebuilds typed arrays from byte blobs. The nested singleton gets the resource name from
 * GetResourceName and passes the resource stream through gpqfnu.wbdsac. It then fills four arrays
 * in a fixed order: int, long, float, double. The public getters index into those arrays.
 * DecodeArray sends a caller's bytes through the same gpqfnu.wbdsac step before ReadArray parses a
 * header and the elements.
 */
using System;
using System.IO;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal class ConstantPool
    {
        private delegate string ResourceNameProvider();

        private sealed class ConstantStore
        {
            /// <summary>
            /// This is set in the static constructor before Instance is built, because the private
            /// constructor calls it to find the resource.
            /// </summary>
            private static readonly ResourceNameProvider resourceNameProvider;

            public static readonly ConstantStore Instance;
            internal int[] int32Values;

            internal long[] int64Values;

            internal float[] singleValues;

            internal double[] doubleValues;

            /// <summary>
            /// The order here matters: the provider must be assigned before the instance is built,
            /// since the constructor calls it.
            /// </summary>
            static ConstantStore()
            {
                resourceNameProvider = GetResourceName;
                Instance = new ConstantStore();
            }

            private ConstantStore()
            {
                // All reading happens on first use of Instance, so a missing resource or a short
                // stream shows up as a type initializer exception from whichever getter is called
                // first.
                MemoryStream stream = gpqfnu.wbdsac(typeof(ConstantPool.ConstantStore).GetTypeInfo().Assembly.GetManifestResourceStream(resourceNameProvider()));
                Load(stream);
            }

            private void Load(Stream stream)
            {
                BinaryReader binaryReader = new BinaryReader(stream);

                // Each section starts with a count XORed with a fixed key. A decoded count of zero
                // or less leaves that array null, and the matching getter then throws.
                int num = binaryReader.ReadInt32() ^ 113330372 >> 2;
                if (num > 0)
                {
                    int32Values = new int[num];
                    // The array is filled from the end, so a count of 3 writes indices 2, 1, then
                    // 0. Stored values therefore come out in reverse file order.
                    while (--num >= 0)
                    {
                        // Int32 entries are XORed with a constant, while the float and double
                        // sections are read unchanged.
                        int32Values[num] = binaryReader.ReadInt32() ^ 1221618532 - 39222189 + -195337712;
                    }
                }

                num = binaryReader.ReadInt32() ^ ~(1320674558 ^ -205624824);
                if (num > 0)
                {
                    int64Values = new long[num];
                    while (--num >= 0)
                    {
                        // The int constant expression is widened to long before the XOR, so only a
                        // sign extension reaches the upper 32 bits.
                        int64Values[num] = binaryReader.ReadInt64() ^ 401478320 - -590693085 + -51377969;
                    }
                }

                num = binaryReader.ReadInt32() ^ ~-515882630;
                if (num > 0)
                {
                    singleValues = new float[num];
                    while (--num >= 0)
                    {
                        singleValues[num] = binaryReader.ReadSingle();
                    }
                }

                num = binaryReader.ReadInt32() ^ (1015741904 >> 4 ^ 58006367);
                if (num > 0)
                {
                    doubleValues = new double[num];
                    while (--num >= 0)
                    {
                        doubleValues[num] = binaryReader.ReadDouble();
                    }
                }
            }

            /// <summary>
            /// The expected layout is a type-name string, a length XORed with a key, one kind byte,
            /// and then the elements. Type.GetType with true throws for an unknown name, even for
            /// kinds 1 and 2, which never use the type.
            /// </summary>
            internal static Array ReadArray(MemoryStream stream)
            {
                BinaryReader binaryReader = new BinaryReader(stream);
                string typeName = binaryReader.ReadString();
                int length = binaryReader.ReadInt32() ^ (673239873 - 581574342);
                byte kind = binaryReader.ReadByte();
                Type elementType = Type.GetType(typeName, true);

                if (kind == 1)
                {
                    byte[] bytes = new byte[length];
                    // Read can return fewer bytes than requested, and any bytes not filled stay
                    // zero.
                    binaryReader.Read(bytes, 0, length);
                    return bytes;
                }

                if (kind == 2)
                {
                    return binaryReader.ReadChars(length);
                }

                // For kinds 3 to 13 each element is boxed and stored through SetValue, so the
                // named type must accept that primitive, or SetValue throws.
                Array array = Array.CreateInstance(elementType, length);
                ReadElements(kind, array, length, binaryReader);
                return array;
            }

            private static void ReadElements(byte kind, Array target, int count, BinaryReader reader)
            {
                for (int num = 0; num < count; num++)
                {
                    object obj;
                    switch (kind)
                    {
                        case 3:
                            obj = reader.ReadBoolean();
                            break;
                        case 4:
                            obj = reader.ReadDouble();
                            break;
                        case 5:
                            obj = reader.ReadInt16();
                            break;
                        case 6:
                            obj = reader.ReadInt32();
                            break;
                        case 7:
                            obj = reader.ReadInt64();
                            break;
                        case 8:
                            obj = reader.ReadSByte();
                            break;
                        case 9:
                            obj = reader.ReadSingle();
                            break;
                        case 10:
                            obj = reader.ReadUInt16();
                            break;
                        case 11:
                            obj = reader.ReadUInt32();
                            break;
                        case 12:
                            obj = reader.ReadUInt64();
                            break;
                        case 13:
                            obj = reader.ReadDecimal();
                            break;
                        default:
                            // An unknown kind throws on the first element. When length is zero,
                            // nothing is read and nothing throws.
                            throw new InvalidOperationException();
                    }

                    target.SetValue(obj, num);
                }
            }
        }

        /// <summary>
        /// These getters index directly, so a bad index throws IndexOutOfRangeException.
        /// </summary>
        public static int GetInt32(int index)
        {
            return ConstantStore.Instance.int32Values[index];
        }

        public static long GetInt64(int index)
        {
            return ConstantStore.Instance.int64Values[index];
        }

        public static float GetSingle(int index)
        {
            return ConstantStore.Instance.singleValues[index];
        }

        public static double GetDouble(int index)
        {
            return ConstantStore.Instance.doubleValues[index];
        }

        public static Array DecodeArray(byte[] data)
        {
            // The finally block disposes the stream even when ReadArray throws.
            MemoryStream memoryStream = gpqfnu.wbdsac(new MemoryStream(data));
            try
            {
                return ConstantStore.ReadArray(memoryStream);
            }
            finally
            {
                if (memoryStream != null)
                {
                    ((IDisposable)memoryStream).Dispose();
                }
            }
        }

        /// <summary>
        /// Rebuilds the resource name by XORing each character with 0x93, walking from the last
        /// character to the first.
        /// </summary>
        public static string GetResourceName()
        {
            char[] array = "ÜëêÇ".ToCharArray();
            int num = array.Length;
            while (--num >= 0)
            {
                array[num] = (char)(array[num] ^ 0x93);
            }

            return new string(array);
        }
    }
}
