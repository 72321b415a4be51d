/*
 * Serves numeric constants and arrays decoded from binary data at run time. The private
 * ConstantTable is built once in its static constructor: it gets a resource name through a
 * delegate bound to vlqgvl, passes the embedded resource stream through tvelil.vlqgxa, and fills
 * four typed arrays that vlqgvg through vlqgvj index into. vlqgvk wraps a caller's byte array the
 * same way and decodes one array with ReadArray. The first call to any of these methods runs the
 * whole load, so a bad resource surfaces there as a TypeInitializationException.
 */
namespace AlleNo.Extensions
{
    internal class tvelid
    {
        /// <summary>
        /// The index is not checked here. An index past the end throws, and so does any index when
        /// the int section's count was zero or less, because the array was then left null.
        /// </summary>
        public static int vlqgvg(int index)
        {
            return ConstantTable.Instance.intValues[index];
        }

        public static long vlqgvh(int index)
        {
            return ConstantTable.Instance.longValues[index];
        }

        public static float vlqgvi(int index)
        {
            return ConstantTable.Instance.floatValues[index];
        }

        public static double vlqgvj(int index)
        {
            return ConstantTable.Instance.doubleValues[index];
        }

        /// <summary>
        /// The using block disposes the stream returned by tvelil.vlqgxa once ReadArray has built
        /// the array.
        /// </summary>
        public static System.Array vlqgvk(byte[] data)
        {
            using (System.IO.Stream stream = tvelil.vlqgxa(new System.IO.MemoryStream(data)))
            {
                return ConstantTable.ReadArray(stream);
            }
        }

        /// <summary>
        /// Rebuilds the resource name by XORing each character with 143, walking from the last
        /// index down to zero. It returns the same string on each call.
        /// </summary>
        public static string vlqgvl()
        {
            char[] array = "\u00DA\u00C4\u00E8\u00DC".ToCharArray();
            for (int i = array.Length; --i >= 0; )
            {
                array[i] = (char)(array[i] ^ 143);
            }
            return new string(array);
        }

        private sealed class ConstantTable
        {
            /// <summary>
            /// This field is assigned before Instance so that the private constructor can call it.
            /// If the two assignments were swapped, the delegate would still be null there.
            /// </summary>
            private static readonly ResourceNameProvider resourceNameProvider;

            public static readonly ConstantTable Instance;

            internal int[] intValues;

            internal long[] longValues;

            internal float[] floatValues;

            internal double[] doubleValues;

            static ConstantTable()
            {
                resourceNameProvider = new ResourceNameProvider(tvelid.vlqgvl);
                Instance = new ConstantTable();
            }

            private ConstantTable()
            {
                System.IO.Stream stream = tvelil.vlqgxa(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceNameProvider()));
                Load(stream);
            }

            private void Load(System.IO.Stream stream)
            {
                System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(stream);

                // Each section starts with a count XORed with its own key. A decoded count of zero
                // or less skips the section and leaves its array null.
                int count = binaryReader.ReadInt32() ^ 1070067658;
                if (count > 0)
                {
                    intValues = new int[count];
                    // The pre-decrement loop fills from the last slot down. With a count of 3, the
                    // values read go to indexes 2, 1 and 0 in that order.
                    while ((count -= 1) >= 0)
                    {
                        intValues[count] = binaryReader.ReadInt32() ^ 1999896594;
                    }
                }

                count = binaryReader.ReadInt32() ^ 0x1E2D82F1;
                if (count > 0)
                {
                    longValues = new long[count];
                    while ((count -= 1) >= 0)
                    {
                        // The int key is sign-extended to long, and since it is positive, the
                        // upper 32 bits of each stored value pass through unchanged.
                        longValues[count] = binaryReader.ReadInt64() ^ 508095311;
                    }
                }

                count = binaryReader.ReadInt32() ^ 504504323;
                if (count > 0)
                {
                    floatValues = new float[count];
                    while ((count -= 1) >= 0)
                    {
                        // Floats, and the doubles below, are stored without an XOR key but are
                        // filled in the same reverse order.
                        floatValues[count] = binaryReader.ReadSingle();
                    }
                }

                count = binaryReader.ReadInt32() ^ 0x7632C2C9;
                if (count > 0)
                {
                    doubleValues = new double[count];
                    while ((count -= 1) >= 0)
                    {
                        doubleValues[count] = binaryReader.ReadDouble();
                    }
                }
            }

            internal static System.Array ReadArray(System.IO.Stream stream)
            {
                System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(stream);
                // The layout is: an XOR-keyed length, an element type name, one kind byte, then
                // the elements. The name is read even for kinds 1 and 2 so that the stream
                // position stays correct, although those kinds never resolve it.
                int length = binaryReader.ReadInt32() ^ 0x4724EACA;
                string elementTypeName = binaryReader.ReadString();
                byte elementKind = binaryReader.ReadByte();
                if (elementKind == 1)
                {
                    byte[] bytes = new byte[length];
                    binaryReader.Read(bytes, 0, length);
                    return bytes;
                }
                if (elementKind == 2)
                {
                    return binaryReader.ReadChars(length);
                }
                // For other kinds the name must resolve, because GetType with throwOnError set to
                // true throws otherwise. A kind outside 3 to 13 throws in ReadElements after the
                // array has been created.
                System.Array array = System.Array.CreateInstance(System.Type.GetType(elementTypeName, true), length);
                ReadElements(elementKind, array, length, binaryReader);
                return array;
            }

            private static void ReadElements(byte elementKind, System.Array target, int count, System.IO.BinaryReader reader)
            {
                // Each element is read by the kind's reader method, boxed and stored with
                // SetValue, which throws if the value cannot be stored as the array's element
                // type. For example, kind 6 reads four bytes per element as an Int32.
                for (int i = 0; i < count; i++)
                {
                    object value;
                    switch (elementKind)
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
                    target.SetValue(value, i);
                }
            }
        }

        /// <summary>
        /// A parameterless delegate that yields the resource name. The static constructor binds it
        /// to vlqgvl.
        /// </summary>
        private delegate string ResourceNameProvider();
    }
}
