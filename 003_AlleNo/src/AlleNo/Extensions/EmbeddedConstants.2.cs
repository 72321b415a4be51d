/*
 * Serves numeric constants and arrays that are stored in binary form. The first call to any Get
 * method creates the nested Store singleton. Store opens a manifest resource whose name comes from
 * GetResourceName, passes it through trjlbi.toqqpi, and reads four counted tables of int, long,
 * float and double values, which the getters then index. ReadArray works separately on a byte
 * buffer from the caller: it decodes a header of length, type name and kind byte, and returns a
 * typed array.
 */
namespace AlleNo.Extensions
{
    internal class EmbeddedConstants
    {
        /// <summary>
        /// Accesses Store.Instance, so the first call to any getter triggers the full resource
        /// load. An index outside the table throws IndexOutOfRangeException, and a table whose
        /// count was zero or less is null.
        /// </summary>
        public static int GetInt32(int index)
        {
            return EmbeddedConstants.Store.Instance.Int32Values[index];
        }

        public static long GetInt64(int index)
        {
            return EmbeddedConstants.Store.Instance.Int64Values[index];
        }

        public static float GetSingle(int index)
        {
            return EmbeddedConstants.Store.Instance.SingleValues[index];
        }

        public static double GetDouble(int index)
        {
            return EmbeddedConstants.Store.Instance.DoubleValues[index];
        }

        public static System.Array ReadArray(byte[] data)
        {
            // The buffer is wrapped in a MemoryStream and passed through trjlbi.toqqpi. The
            // resulting stream is disposed once the array has been read.
            using (System.IO.Stream stream = trjlbi.toqqpi(new System.IO.MemoryStream(data)))
            {
                return EmbeddedConstants.Store.ReadArray(stream);
            }
        }

        public static string GetResourceName()
        {
            char[] chars = "ÅÏýÒ".ToCharArray();
            int i = chars.Length;
            // Walks the characters from last to first and XORs each with 132 in place to produce
            // the resource name.
            while ((i = i - 1) >= 0)
            {
                chars[i] = (char)(chars[i] ^ 132);
            }
            return new string(chars);
        }

        private sealed class Store
        {
            private static readonly EmbeddedConstants.ResourceNameProvider resourceNameProvider;

            public static readonly EmbeddedConstants.Store Instance;

            internal int[] Int32Values;

            internal long[] Int64Values;

            internal float[] SingleValues;

            internal double[] DoubleValues;

            static Store()
            {
                // The provider must be assigned before Instance because the Store constructor
                // calls it. With the order swapped, the constructor would invoke a null delegate.
                EmbeddedConstants.Store.resourceNameProvider = new EmbeddedConstants.ResourceNameProvider(EmbeddedConstants.GetResourceName);
                EmbeddedConstants.Store.Instance = new EmbeddedConstants.Store();
            }

            private Store()
            {
                // Loads the manifest resource of the executing assembly named by the provider,
                // then reads all four tables from it.
                System.IO.Stream stream = trjlbi.toqqpi(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(EmbeddedConstants.Store.resourceNameProvider.Invoke()));
                this.Load(stream);
            }

            private void Load(System.IO.Stream input)
            {
                System.IO.BinaryReader reader = new System.IO.BinaryReader(input);

                // Each table starts with an Int32 count XORed with its own fixed mask. The loop
                // fills indices from the end, so a decoded count of 3 reads three values into
                // slots 2, 1 and 0. A count of zero or below leaves the field null.
                int count = reader.ReadInt32() ^ 1111869486;
                if (count > 0)
                {
                    this.Int32Values = new int[count];
                    while ((count = count - 1) >= 0)
                    {
                        this.Int32Values[count] = reader.ReadInt32() ^ 75342009;
                    }
                }

                count = reader.ReadInt32() ^ 2034453807;
                if (count > 0)
                {
                    this.Int64Values = new long[count];
                    while ((count = count - 1) >= 0)
                    {
                        // Int64 entries are XORed with a positive 32-bit mask, so only their low
                        // 32 bits change.
                        this.Int64Values[count] = reader.ReadInt64() ^ 1674114332;
                    }
                }

                count = reader.ReadInt32() ^ 1737505480;
                if (count > 0)
                {
                    this.SingleValues = new float[count];
                    while ((count = count - 1) >= 0)
                    {
                        // Float and double entries are read as stored, without any mask.
                        this.SingleValues[count] = reader.ReadSingle();
                    }
                }

                count = reader.ReadInt32() ^ 1827489182;
                if (count > 0)
                {
                    this.DoubleValues = new double[count];
                    while ((count = count - 1) >= 0)
                    {
                        this.DoubleValues[count] = reader.ReadDouble();
                    }
                }
            }

            internal static System.Array ReadArray(System.IO.Stream input)
            {
                System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(input);
                // The header is a masked element count, then a type name string, then a kind byte
                // that chooses how the elements are read.
                int length = binaryReader.ReadInt32() ^ 1361563923;
                System.String typeName = binaryReader.ReadString();
                byte b = binaryReader.ReadByte();
                // Kinds 1 and 2 return a byte or char array directly, without resolving the type
                // name.
                if (b == 1)
                {
                    byte[] array = new byte[length];
                    binaryReader.Read(array, 0, length);
                    return array;
                }
                if (b == 2)
                {
                    return binaryReader.ReadChars(length);
                }
                // Other kinds resolve typeName with throwOnError set, so an unknown type throws
                // instead of returning null.
                System.Array array2 = System.Array.CreateInstance(System.Type.GetType(typeName, true), length);
                EmbeddedConstants.Store.FillArray(b, array2, length, binaryReader);
                return array2;
            }

            private static void FillArray(byte kind, System.Array target, int count, System.IO.BinaryReader reader)
            {
                int num = 0;
                while (true)
                {
                    // With a count of zero this returns before kind is inspected, so even an
                    // unsupported kind yields an empty array.
                    if (num >= count)
                    {
                        return;
                    }
                    System.Object value;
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
                            // Only kinds 3 to 13 can be read; any other kind throws
                            // InvalidOperationException on the first element.
                            throw new System.InvalidOperationException();
                    }
                    // The boxed value must be convertible to the element type resolved from
                    // typeName, or SetValue throws.
                    target.SetValue(value, num);
                    num++;
                }
            }
        }

        /// <summary>
        /// Signature used by the Store static constructor to call GetResourceName through a
        /// delegate.
        /// </summary>
        private delegate string ResourceNameProvider();
    }
}
