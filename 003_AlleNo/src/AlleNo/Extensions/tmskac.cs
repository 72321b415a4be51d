/*
 * Serves numeric constants by index from tables loaded once from an embedded manifest resource,
 * and rebuilds typed arrays from byte blobs. The nested ConstantTable is created in its static
 * constructor, which runs on the first use of any of its members, so the first call to an accessor
 * or to vsvfkm loads the resource. Loading reads four length-prefixed sections in a fixed order:
 * ints, longs, floats, doubles. vsvfkm passes its bytes through the same tmskak.vsvfmc call as the
 * resource and then through ReadArray.
 */
using System;
using System.IO;
using System.Reflection;
namespace AlleNo.Extensions
{
    internal class tmskac
    {
        /// <summary>
        /// Each accessor reads its table with no bounds check of its own, so an index outside the
        /// loaded section throws from the array access.
        /// </summary>
        public static int vsvfki(int index)
        {
            return tmskac.ConstantTable.Instance.Ints[index];
        }
        public static long vsvfkj(int index)
        {
            return tmskac.ConstantTable.Instance.Longs[index];
        }
        public static float vsvfkk(int index)
        {
            return tmskac.ConstantTable.Instance.Floats[index];
        }
        public static double vsvfkl(int index)
        {
            return tmskac.ConstantTable.Instance.Doubles[index];
        }
        public static Array vsvfkm(byte[] data)
        {
            // The finally block disposes the stream whether or not ReadArray throws.
            Stream stream = tmskak.vsvfmc(new MemoryStream(data));
            Array result;
            try
            {
                result = tmskac.ConstantTable.ReadArray(stream);
            }
            finally
            {
                if (stream != null)
                {
                    ((IDisposable)stream).Dispose();
                }
            }
            return result;
        }
        /// <summary>
        /// Gives the manifest resource name by XOR-ing each character with a fixed key, from the
        /// last character to the first.
        /// </summary>
        public static string vsvfkn()
        {
            char[] chars = "ê×éû".ToCharArray();
            int i = chars.Length;
            while ((i = i - 1) >= 0)
            {
                chars[i] = (char)(chars[i] ^ 143);
            }
            return new string(chars);
        }
        private sealed class ConstantTable
        {
            private static readonly tmskac.ResourceNameProvider ResourceName;
            public static readonly tmskac.ConstantTable Instance;
            internal int[] Ints;
            internal long[] Longs;
            internal float[] Floats;
            internal double[] Doubles;
            /// <summary>
            /// Assigns ResourceName before Instance because the instance constructor calls
            /// ResourceName.Invoke.
            /// </summary>
            static ConstantTable()
            {
                ResourceName = new tmskac.ResourceNameProvider(tmskac.vsvfkn);
                Instance = new tmskac.ConstantTable();
            }
            private ConstantTable()
            {
                Stream stream = tmskak.vsvfmc(Assembly.GetExecutingAssembly().GetManifestResourceStream(ResourceName.Invoke()));
                this.Load(stream);
            }
            /// <summary>
            /// Section counts and the int and long entries are XOR-masked with a fixed key per
            /// section, while float and double entries are read as stored. A count of zero or less
            /// reads nothing and leaves that array null.
            /// </summary>
            private void Load(Stream input)
            {
                BinaryReader reader = new BinaryReader(input);
                int count = reader.ReadInt32() ^ 1675724524;
                if (count > 0)
                {
                    this.Ints = new int[count];
                    // Fills from the end, so with a count of 3 the first value read goes to index
                    // 2 and the last to index 0.
                    while (--count >= 0)
                    {
                        this.Ints[count] = reader.ReadInt32() ^ 1412354517;
                    }
                }
                count = reader.ReadInt32() ^ 319029444;
                if (count > 0)
                {
                    this.Longs = new long[count];
                    while (--count >= 0)
                    {
                        this.Longs[count] = reader.ReadInt64() ^ 679637599L;
                    }
                }
                count = reader.ReadInt32() ^ 540522393;
                if (count > 0)
                {
                    this.Floats = new float[count];
                    while (--count >= 0)
                    {
                        this.Floats[count] = reader.ReadSingle();
                    }
                }
                count = reader.ReadInt32() ^ 1905328134;
                if (count > 0)
                {
                    this.Doubles = new double[count];
                    while (--count >= 0)
                    {
                        this.Doubles[count] = reader.ReadDouble();
                    }
                }
            }
            /// <summary>
            /// Reads a header of masked length, a length-prefixed type name and a kind byte. Kinds
            /// 1 and 2 return byte and char arrays without resolving the type name. Any other kind
            /// resolves the name with throwOnError set, so an unknown type throws.
            /// </summary>
            internal static Array ReadArray(Stream input)
            {
                BinaryReader reader = new BinaryReader(input);
                int length = reader.ReadInt32() ^ 505289867;
                string typeName = reader.ReadString();
                byte kind = reader.ReadByte();
                if (kind == 1)
                {
                    byte[] bytes = new byte[length];
                    reader.Read(bytes, 0, length);
                    return bytes;
                }
                if (kind == 2)
                {
                    return reader.ReadChars(length);
                }
                // For example, kind 6 with an element type of int and a length of 3 reads three
                // 4-byte values into an int[3].
                Array array = Array.CreateInstance(Type.GetType(typeName, true), length);
                tmskac.ConstantTable.FillArray(kind, array, length, reader);
                return array;
            }
            /// <summary>
            /// Kinds 3 to 13 each map to one BinaryReader call. A kind outside that range throws
            /// only when count is above zero, because the switch runs once per element.
            /// </summary>
            private static void FillArray(byte kind, Array target, int count, BinaryReader reader)
            {
                for (int i = 0; i < count; i++)
                {
                    object value = null;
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
                    // SetValue needs the boxed value to fit the element type named in the header,
                    // or it throws.
                    target.SetValue(value, i);
                }
            }
        }
        /// <summary>
        /// Wraps vsvfkn so that the static constructor can store the name source and invoke it
        /// once.
        /// </summary>
        private delegate string ResourceNameProvider();
    }
}
