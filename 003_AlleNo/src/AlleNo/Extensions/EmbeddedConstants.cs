/*
 * Serves numeric constants and rebuilt arrays that are kept as encoded binary data. On first use,
 * the nested ConstantTable's static constructor gets the resource name from GetResourceName and
 * opens that manifest resource through jdnimf.uuqnha. It then loads four typed tables once, which
 * the Get methods index directly. ReadArray instead takes a caller's byte buffer through the same
 * jdnimf.uuqnha wrapper and rebuilds a single array whose element type is named inside the data.
 */
using System;

namespace AlleNo.Extensions
{
    internal class EmbeddedConstants
    {
        /// <summary>
        /// The same rule holds for all four getters: the index must lie inside the loaded table,
        /// and a table whose stored count was zero or negative stays null, so any lookup into it
        /// throws.
        /// </summary>
        public static int GetInt32(int index)
        {
            return ConstantTable.Instance.int32Values[index];
        }

        public static long GetInt64(int index)
        {
            return ConstantTable.Instance.int64Values[index];
        }

        public static float GetSingle(int index)
        {
            return ConstantTable.Instance.singleValues[index];
        }

        public static double GetDouble(int index)
        {
            return ConstantTable.Instance.doubleValues[index];
        }

        /// <summary>
        /// The wrapped stream is disposed as soon as ConstantTable.ReadArray returns.
        /// </summary>
        public static Array ReadArray(byte[] data)
        {
            using (var stream = jdnimf.uuqnha(new System.IO.MemoryStream(data)))
            {
                return ConstantTable.ReadArray(stream);
            }
        }

        private sealed class ConstantTable
        {
            private delegate string NameProvider();

            /// <summary>
            /// Assigned before Instance in the static constructor, because the instance constructor
            /// calls it; swapping those two assignments would call a null delegate.
            /// </summary>
            private static readonly NameProvider resourceNameProvider;

            public static readonly ConstantTable Instance;
            /// <summary>
            /// Each table stays null when its stored count is zero or negative.
            /// </summary>
            internal int[] int32Values;
            internal long[] int64Values;
            internal float[] singleValues;
            internal double[] doubleValues;

            static ConstantTable()
            {
                resourceNameProvider = GetResourceName;
                Instance = new ConstantTable();
            }

            private ConstantTable()
            {
                var stream = jdnimf.uuqnha(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceNameProvider()));
                Load(stream);
            }

            private void Load(System.IO.Stream stream)
            {
                var binaryReader = new System.IO.BinaryReader(stream);
                // The resource holds four sections in a fixed order: int32, int64, single and
                // double. Each starts with an Int32 count XORed with its own key and is followed
                // by that many entries, so the reads must keep this order.
                var count = binaryReader.ReadInt32() ^ 526294616;
                if (count > 0)
                {
                    // Fills from the last index down. With a count of 3 it writes indexes 2, 1 and
                    // 0, so the first stored value ends up at the highest index.
                    int32Values = new int[count];
                    while ((count = count - 1) >= 0) int32Values[count] = binaryReader.ReadInt32() ^ 1124852862;
                }

                count = binaryReader.ReadInt32() ^ 1760975905;
                if (count > 0)
                {
                    // The key is a positive int widened to long, so the XOR changes only the low
                    // 32 bits of each stored value.
                    int64Values = new long[count];
                    while ((count = count - 1) >= 0) int64Values[count] = binaryReader.ReadInt64() ^ 234346256;
                }

                count = binaryReader.ReadInt32() ^ 1483370705;
                if (count > 0)
                {
                    // Floats and doubles are read as stored, with no key applied.
                    singleValues = new float[count];
                    while ((count = count - 1) >= 0) singleValues[count] = binaryReader.ReadSingle();
                }

                count = binaryReader.ReadInt32() ^ 325819586;
                if (count > 0)
                {
                    doubleValues = new double[count];
                    while ((count = count - 1) >= 0) doubleValues[count] = binaryReader.ReadDouble();
                }
            }

            internal static Array ReadArray(System.IO.Stream stream)
            {
                var binaryReader = new System.IO.BinaryReader(stream);
                // The layout is a keyed count, the element type's full name, then a kind byte.
                // Kinds 1 and 2 return byte and char arrays directly and ignore the name.
                var count = binaryReader.ReadInt32() ^ 1874602342;
                var fullName = binaryReader.ReadString();
                var kind = binaryReader.ReadByte();
                if (kind == 1)
                {
                    var bytes = new byte[count];
                    binaryReader.Read(bytes, 0, count);
                    return bytes;
                }

                if (kind == 2) return binaryReader.ReadChars(count);

                // Type.GetType with true throws if the named type cannot be resolved.
                var array = Array.CreateInstance(Type.GetType(fullName, true), count);
                FillArray(kind, array, count, binaryReader);
                return array;
            }

            /// <summary>
            /// Reads count values of the primitive type picked by kind, from 3 for Boolean up to 13
            /// for Decimal, and stores them at indexes 0 through count-1. Each boxed value must
            /// match the array's element type, for example kind 6 into an int[]. An unknown kind
            /// throws on the first element, but a count of 0 reads nothing and so never throws.
            /// </summary>
            private static void FillArray(byte kind, Array target, int count, System.IO.BinaryReader reader)
            {
                var i = 0;
                object value;

                while (i < count)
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

                    target.SetValue(value, i);
                    i++;
                }
            }
        }

        /// <summary>
        /// XORs each char of the stored literal with 93, going from last to first, so the name has
        /// the same length as the literal.
        /// </summary>
        public static string GetResourceName()
        {
            var array = "7\u001B-\n\u0010".ToCharArray();
            var i = array.Length;
            while ((i = i - 1) >= 0)
                array[i] = (char) (array[i] ^ 93);
            return new string(array);
        }
    }
}
