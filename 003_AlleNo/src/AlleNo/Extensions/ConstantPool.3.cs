/*
 * Supplies numeric constants and typed arrays that are stored in a binary form. On first use,
 * Store loads an embedded resource whose name comes from GetResourceName, passes the stream
 * through koirmi.kqgmky, and reads four masked arrays in a fixed order. GetInt32, GetInt64,
 * GetSingle and GetDouble then index into those arrays. CreateArray decodes a single array from a
 * byte blob it is given.
 */
namespace AlleNo.Extensions
{
    internal class ConstantPool
    {
        private sealed class Store
        {
            /// <summary>
            /// Field initializers run before the static constructor body, so this delegate is set
            /// before Instance is built and can be used to find the resource.
            /// </summary>
            private static readonly ResourceNameProvider ResourceName = new ResourceNameProvider(ConstantPool.GetResourceName);

            public static readonly Store Instance;

            internal int[] Int32Values;
            internal long[] Int64Values;
            internal float[] SingleValues;
            internal double[] DoubleValues;

            /// <summary>
            /// Because this constructor is explicit, the first use of any Store member loads the
            /// resource, including the ReadArray call made by CreateArray.
            /// </summary>
            static Store()
            {
                Instance = new Store();
            }

            private Store()
            {
                System.IO.MemoryStream stream = koirmi.kqgmky(System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(ConstantPool.Store)).Assembly.GetManifestResourceStream(ResourceName.Invoke()));

                this.Load(stream);
            }

            /// <summary>
            /// The four sections must be read in this order because the reader moves forward
            /// through the stream. Each section has a masked count followed by that many values. A
            /// count that unmasks to zero or less leaves the array null, so the matching getter
            /// then throws NullReferenceException.
            /// </summary>
            private void Load(System.IO.Stream stream)
            {
                System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);

                int count = reader.ReadInt32() ^ 2136312721;

                if (count > 0)
                {
                    Int32Values = new int[count];
                    // Values are filled from the last index down to the first. With a count of 3,
                    // the first value read goes to index 2 and the last goes to index 0.
                    while (--count >= 0)
                    {
                        Int32Values[count] = reader.ReadInt32() ^ 1307102098;
                    }
                }

                count = reader.ReadInt32() ^ 1005910746;

                if (count > 0)
                {
                    Int64Values = new long[count];
                    while (--count >= 0)
                    {
                        Int64Values[count] = reader.ReadInt64() ^ 858275928;
                    }
                }

                count = reader.ReadInt32() ^ 408839357;

                if (count > 0)
                {
                    SingleValues = new float[count];
                    while (--count >= 0)
                    {
                        // Unlike the counts and the integer values, floating-point values are
                        // stored without a mask.
                        SingleValues[count] = reader.ReadSingle();
                    }
                }

                count = reader.ReadInt32() ^ 1315095860;

                if (count > 0)
                {
                    DoubleValues = new double[count];
                    while (--count >= 0)
                    {
                        DoubleValues[count] = reader.ReadDouble();
                    }
                }
            }

            /// <summary>
            /// The header holds a length-prefixed type name, a masked count and a kind byte. Kind 1
            /// means bytes, kind 2 means chars, and kinds 3 to 13 are read element by element.
            /// </summary>
            internal static System.Array ReadArray(System.IO.MemoryStream stream)
            {
                System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
                string typeName = reader.ReadString();

                int count = reader.ReadInt32() ^ 1313079997;

                byte kind = reader.ReadByte();

                // With throwOnError true, an unknown type name throws here, even when the kind is
                // 1 or 2 and the type is not used.
                var elementType = System.Type.GetType(typeName, true);

                if (kind == 1)
                {
                    byte[] bytes = new byte[count];
                    reader.Read(bytes, 0, count);
                    return bytes;
                }

                if (kind == 2)
                {
                    return reader.ReadChars(count);
                }

                var array = System.Array.CreateInstance(elementType, count);

                FillArray(kind, array, count, reader);

                return array;
            }

            /// <summary>
            /// Any kind outside 3 to 13 throws on the first element. With a count of zero, no
            /// element is read, so nothing throws. The element type from the header must accept
            /// each boxed value, or SetValue throws.
            /// </summary>
            private static void FillArray(byte kind, System.Array array, int count, System.IO.BinaryReader reader)
            {
                object value = default;

                for (int i = 0; i < count; i++)
                {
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
                            throw new System.InvalidOperationException();
                    }
                    array.SetValue(value, i);
                }
            }
        }

        private delegate string ResourceNameProvider();

        /// <summary>
        /// An index past the end of the loaded array throws IndexOutOfRangeException.
        /// </summary>
        public static int GetInt32(int index)
        {
            return Store.Instance.Int32Values[index];
        }

        public static long GetInt64(int index)
        {
            return Store.Instance.Int64Values[index];
        }

        public static float GetSingle(int index)
        {
            return Store.Instance.SingleValues[index];
        }

        public static double GetDouble(int index)
        {
            return Store.Instance.DoubleValues[index];
        }

        public static System.Array CreateArray(byte[] data)
        {
            // The using declaration disposes the stream returned by koirmi.kqgmky after ReadArray
            // has consumed it.
            using var stream = koirmi.kqgmky(new System.IO.MemoryStream(data));

            return Store.ReadArray(stream);
        }

        /// <summary>
        /// Rebuilds the resource name by XOR-ing each stored char with 0x60, working from the last
        /// char to the first.
        /// </summary>
        public static string GetResourceName()
        {
            char[] chars = "\u0017\u001A\"4".ToCharArray();
            var index = chars.Length;
            while (--index >= 0)
                chars[index] = (char)(chars[index] ^ 0x60);
            return new string(chars);
        }
    }
}
