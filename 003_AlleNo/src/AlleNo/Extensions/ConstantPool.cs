/*
 * Supplies numeric constants and rebuilt arrays from binary data. On first use of the pool, the
 * nested Store singleton opens an embedded assembly resource whose name comes from
 * GetResourceName, passes that stream through cyplhh.clyyfp, and loads tables of int, long, float
 * and double values that the Get methods then index directly. ReadArray sends a separate byte
 * buffer through the same cyplhh.clyyfp call and rebuilds one typed array from a header of type
 * name, masked length and element kind.
 */
using System;
using System.IO;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal class ConstantPool
    {
        /// <summary>
        /// The index must lie inside the loaded table, or IndexOutOfRangeException is thrown; a
        /// table whose decoded count was zero or less is never created and stays null.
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

        public static System.Array ReadArray(byte[] data)
        {
            using (var stream = cyplhh.clyyfp(new MemoryStream(data)))
                return Store.ReadArray(stream);
        }

        public static string GetResourceName()
        {
            // Each character is XORed with 124, walking from the last to the first; because XOR
            // undoes itself, the literal holds the masked form of the name that is returned.
            char[] chars = "\u00088:\u0014/".ToCharArray();
            int index = chars.Length;
            while ((index = index - 1) >= 0)
                chars[index] = (char)(chars[index] ^ 124);
            return new string(chars);
        }

        private delegate string NameProvider();

        private sealed class Store
        {
            /// <summary>
            /// This is declared before Instance so that it is assigned first: static initializers
            /// run in textual order, and the Store constructor calls this delegate, which would
            /// still be null if the two fields were swapped.
            /// </summary>
            private static readonly NameProvider resourceNameProvider = GetResourceName;

            public static readonly Store Instance = new Store();

            internal int[] Int32Values;

            internal long[] Int64Values;

            internal float[] SingleValues;

            internal double[] DoubleValues;

            private Store()
            {
                var stream = cyplhh.clyyfp(typeof(Store).GetTypeInfo().Assembly.GetManifestResourceStream(resourceNameProvider()));
                Load(stream);
            }

            private void Load(Stream input)
            {
                var reader = new BinaryReader(input);
                int count;
                // Counts and the Int32 and Int64 entries are stored XORed with fixed masks, while
                // singles and doubles are read as they are; the four tables must appear in this
                // order in the stream.
                count = reader.ReadInt32() ^ 1293291256;
                if (count > 0)
                {
                    Int32Values = new int[count];
                    // The table fills from the highest index down, so the first stored value lands
                    // at index count - 1 and the last at index 0.
                    while ((count = count - 1) >= 0)
                        Int32Values[count] = reader.ReadInt32() ^ 844321265;
                }

                count = reader.ReadInt32() ^ 2126412298;
                while (count > 0)
                {
                    Int64Values = new long[count];
                    while ((count = count - 1) >= 0)
                        Int64Values[count] = reader.ReadInt64() ^ 2023301605L;
                }

                count = reader.ReadInt32() ^ 1394180713;
                if (count > 0)
                {
                    SingleValues = new float[count];
                    while ((count = count - 1) >= 0)
                        SingleValues[count] = reader.ReadSingle();
                }

                count = reader.ReadInt32() ^ 1108399071;
                while (count > 0)
                {
                    DoubleValues = new double[count];
                    while ((count = count - 1) >= 0)
                        DoubleValues[count] = reader.ReadDouble();
                }
            }

            /// <summary>
            /// The expected layout is a BinaryReader length-prefixed type name, a masked Int32
            /// length, one kind byte, then the elements.
            /// </summary>
            internal static System.Array ReadArray(MemoryStream input)
            {
                var reader = new BinaryReader(input);
                var typeName = reader.ReadString();
                // For example, a stored 229150735 decodes to 3, since the two values differ only
                // in their two lowest bits.
                var length = reader.ReadInt32() ^ 229150732;
                var kind = reader.ReadByte();
                // The type is resolved before the kind check with throwOnError set to true, so an
                // unknown type name throws even for byte and char arrays.
                var elementType = System.Type.GetType(typeName, true);

                if (kind == 1)
                {
                    var bytes = new byte[length];
                    reader.Read(bytes, 0, length);
                    return bytes;
                }

                if (kind == 2)
                    return reader.ReadChars(length);

                // Kinds other than 1 and 2 go through an array of the named element type, which is
                // filled with boxed values through SetValue.
                var result = System.Array.CreateInstance(elementType, length);
                ReadElements(kind, result, length, reader);
                return result;
            }

            private static void ReadElements(byte kind, System.Array target, int length, BinaryReader reader)
            {
                for (var index = 0; index < length; index++)
                {
                    object value = null;
                    // For example, kind 6 with length 3 makes three ReadInt32 calls stored at
                    // indexes 0, 1 and 2; a kind outside 3 to 13 throws InvalidOperationException
                    // on the first element.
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
                    target.SetValue(value, index);
                }
            }
        }
    }
}
