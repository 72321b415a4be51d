/*
 * Serves numeric constants from tables loaded out of an embedded assembly resource, and rebuilds
 * typed arrays from byte blobs. The first call to any Get method triggers the ConstantStore static
 * constructor, which resolves the resource name, opens the resource stream, passes it through
 * tarhod.ewqdmw and reads four length-prefixed tables in a fixed order. ReadArray runs its byte
 * argument through the same tarhod.ewqdmw step, then parses a header and the elements.
 */
using System.IO;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal class EmbeddedConstants
    {
        /// <summary>
        /// Returns the stored value at index; an index outside the loaded table throws
        /// IndexOutOfRangeException, and a table whose stored count was zero or less stays null, so
        /// any lookup into it throws NullReferenceException.
        /// </summary>
        public static int GetInt32(int index)
        {
            return ConstantStore.Instance.Int32Values[index];
        }

        public static long GetInt64(int index)
        {
            return ConstantStore.Instance.Int64Values[index];
        }

        public static float GetSingle(int index)
        {
            return ConstantStore.Instance.SingleValues[index];
        }

        public static double GetDouble(int index)
        {
            return ConstantStore.Instance.DoubleValues[index];
        }

        /// <summary>
        /// The helper's MemoryStream is disposed when the array has been read, so the returned
        /// array must not depend on the stream.
        /// </summary>
        public static System.Array ReadArray(byte[] data)
        {
            using (MemoryStream arrayStream = tarhod.ewqdmw(new MemoryStream(data)))
            {
                return ConstantStore.ReadArray(arrayStream);
            }
        }

        /// <summary>
        /// Builds the resource name at run time by XORing each of the four characters with 119,
        /// walking from the last index down to zero.
        /// </summary>
        public static string GetResourceName()
        {
            char[] nameChars = "&/\u0007.".ToCharArray();
            int index = nameChars.Length;

            while ((index = index - 1) >= 0)
            {
                nameChars[index] = (char) (nameChars[index] ^ 119);
            }

            return new string(nameChars);
        }

        private delegate string ResourceNameProvider();

        private sealed class ConstantStore
        {
            private static readonly ResourceNameProvider ResourceName;

            public static readonly ConstantStore Instance;

            internal int[] Int32Values;

            internal long[] Int64Values;

            internal float[] SingleValues;

            internal double[] DoubleValues;

            /// <summary>
            /// ResourceName must be assigned before Instance, because the private constructor
            /// invokes it; swapping these two lines would make the constructor call a null
            /// delegate.
            /// </summary>
            static ConstantStore()
            {
                ResourceName = new ResourceNameProvider(GetResourceName);
                Instance = new ConstantStore();
            }

            private ConstantStore()
            {
                MemoryStream resourceStream = tarhod.ewqdmw(System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(ConstantStore)).Assembly.GetManifestResourceStream(ResourceName.Invoke()));

                Load(resourceStream);
            }

            /// <summary>
            /// Tables must be read in this order (Int32, Int64, Single, Double), since the stream
            /// carries them back to back with no markers.
            /// </summary>
            private void Load(System.IO.Stream stream)
            {
                int count;

                BinaryReader reader = new BinaryReader(stream);

                // Each count is stored XORed with its own key, and the Int32 and Int64 elements
                // are stored XORed with another key; Single and Double elements are read as is.
                count = reader.ReadInt32() ^ unchecked((int) 603570238);

                // The outer while runs at most once: the inner loop leaves count at -1. A count of
                // zero or less skips allocation entirely.
                while (count > 0)
                {
                    Int32Values = new int[count];

                    // Fills from the end, so for count 3 the stream's first value lands at index 2
                    // and its third at index 0.
                    while ((count = count - 1) >= 0)
                    {
                        Int32Values[count] = reader.ReadInt32() ^ unchecked((int) 1232704938);
                    }
                }

                count = reader.ReadInt32() ^ unchecked((int) 1553905794);

                while (count > 0)
                {
                    Int64Values = new long[count];

                    while ((count = count - 1) >= 0)
                    {
                        Int64Values[count] = reader.ReadInt64() ^ unchecked((long) 826102467);
                    }
                }

                count = reader.ReadInt32() ^ unchecked((int) 2008149745);

                while (count > 0)
                {
                    SingleValues = new float[count];

                    while ((count = count - 1) >= 0)
                    {
                        SingleValues[count] = reader.ReadSingle();
                    }
                }

                count = reader.ReadInt32() ^ unchecked((int) 1352413163);

                while (count > 0)
                {
                    DoubleValues = new double[count];

                    while ((count = count - 1) >= 0)
                    {
                        DoubleValues[count] = reader.ReadDouble();
                    }
                }
            }

            internal static System.Array ReadArray(MemoryStream stream)
            {
                BinaryReader reader = new BinaryReader(stream);
                // Header layout is type name string, XOR-keyed length, then a kind byte that picks
                // how elements are read.
                string typeName = reader.ReadString();
                int length = reader.ReadInt32() ^ unchecked((int) 1053410493);
                byte kind = reader.ReadByte();
                // Resolved before the kind checks, so an unresolvable type name throws even for
                // byte and char arrays.
                System.Type elementType = System.Type.GetType(typeName, true);

                // Kinds 1 and 2 return byte and char arrays directly, ignoring the resolved
                // element type.
                if (kind == unchecked((byte) 1))
                {
                    byte[] bytes = new byte[length];
                    reader.Read(bytes, 0, length);

                    return bytes;
                }

                if (kind == unchecked((byte) 2))
                {
                    return reader.ReadChars(length);
                }

                // SetValue below unboxes each value into this array, so the element type must
                // accept the value the kind byte produces.
                System.Array values = System.Array.CreateInstance(elementType, length);
                ReadElements(kind, values, length, reader);

                return values;
            }

            private static void ReadElements(byte kind, System.Array values, int length, System.IO.BinaryReader reader)
            {
                for (int index = 0;
                     index < length;
                     index++)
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
                        // Any kind outside 3 to 13 throws InvalidOperationException, but only once
                        // length is at least one; an empty array returns without checking the
                        // kind.
                        default:
                            throw new System.InvalidOperationException();
                    }

                    values.SetValue(value, index);
                }
            }
        }
    }
}
