/*
 * Provides typed constants and arrays read from binary data whose counts and integer values are
 * masked with XOR. A lazily built singleton reads one embedded resource, named by efufkz and
 * passed through ldygyt.efufmo, into int, long, float and double tables. efufku through efufkx
 * then return entries from those tables by index. efufky instead decodes a single typed array from
 * a byte buffer given by the caller.
 */
using System;
using System.IO;
using System.Reflection;
namespace AlleNo.Extensions
{
    internal class ldygyl
    {
        private sealed class ConstantPool
        {
            static ConstantPool()
            {
                // Set before Instance is created, because the private constructor calls
                // resourceName.
                ConstantPool.resourceName = ldygyl.efufkz;
                ConstantPool.Instance = new ConstantPool();
            }

            private ConstantPool()
            {
                Stream stream = ldygyt.efufmo(Assembly.GetExecutingAssembly().GetManifestResourceStream(ConstantPool.resourceName()));
                this.Load(stream);
            }

            /// <summary>
            /// Reads four sections in fixed order: int, long, float, double. Each starts with a
            /// masked count. If that count is zero or less, the array stays null, and the matching
            /// accessor then throws NullReferenceException.
            /// </summary>
            private void Load(Stream input)
            {
                BinaryReader binaryReader = new BinaryReader(input);
                int num;
                if ((num = (binaryReader.ReadInt32() ^ 1915980390)) > 0)
                {
                    integers = new int[num];
                    // Fills from the last index down, so with a count of 3 the stream's first
                    // value lands in [2] and its last in [0].
                    while ((num += -1) >= 0)
                    {
                        integers[num] = (binaryReader.ReadInt32() ^ 1434490694);
                    }
                }
                if ((num = (binaryReader.ReadInt32() ^ 1163406450)) > 0)
                {
                    longs = new long[num];
                    while ((num += -1) >= 0)
                    {
                        longs[num] = (binaryReader.ReadInt64() ^ 2061787578L);
                    }
                }
                if ((num = (binaryReader.ReadInt32() ^ 1686972782)) > 0)
                {
                    floats = new float[num];
                    while ((num += -1) >= 0)
                    {
                        // Floats and doubles are read raw; only their counts are masked.
                        floats[num] = binaryReader.ReadSingle();
                    }
                }
                if ((num = (binaryReader.ReadInt32() ^ 1870150680)) > 0)
                {
                    doubles = new double[num];
                    while ((num += -1) >= 0)
                    {
                        doubles[num] = binaryReader.ReadDouble();
                    }
                }
            }

            /// <summary>
            /// The layout is a masked length, a type name and a type-code byte. The name is read in
            /// every case, so the code byte always follows it.
            /// </summary>
            internal static Array ReadArray(Stream input)
            {
                BinaryReader binaryReader = new BinaryReader(input);
                int num;
                num = (binaryReader.ReadInt32() ^ 362710226);
                string text = binaryReader.ReadString();
                byte b = binaryReader.ReadByte();
                if (b != 1)
                {
                    if (b == 2)
                    {
                        // Code 2 returns a char array. Code 1, below, returns raw bytes. Neither
                        // uses the type name.
                        return binaryReader.ReadChars(num);
                    }
                    // GetType with throwOnError true throws if the name doesn't resolve. Any other
                    // code builds an array of that element type, with FillArray reading the
                    // elements.
                    Array array = Array.CreateInstance(Type.GetType(text, true), num);
                    ConstantPool.FillArray(b, array, num, binaryReader);
                    return array;
                }
                byte[] array2 = new byte[num];
                binaryReader.Read(array2, 0, num);
                return array2;
            }

            /// <summary>
            /// Reads count values of the one primitive type chosen by typeCode. SetValue then
            /// throws if the target's element type cannot hold the boxed value.
            /// </summary>
            private static void FillArray(byte typeCode, Array target, int count, BinaryReader reader)
            {
                int num = 0;
                while (num < count)
                {
                    object value;
                    switch (typeCode)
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
                            // A code outside 3–13 throws here. This also covers codes 1 and 2,
                            // which ReadArray handles before calling this method.
                            throw new InvalidOperationException();
                    }
                    target.SetValue(value, num);
                    num++;
                }
            }

            public static readonly ConstantPool? Instance;
            internal int[]? integers;
            internal long[]? longs;
            internal float[]? floats;
            internal double[]? doubles;
            private static readonly ResourceNameProvider? resourceName;
        }

        /// <summary>
        /// The first call to any of these accessors runs the static constructor and loads the whole
        /// resource. An index out of range throws IndexOutOfRangeException.
        /// </summary>
        public static int efufku(int index)
        {
            return ConstantPool.Instance.integers[index];
        }

        public static long efufkv(int index)
        {
            return ConstantPool.Instance.longs[index];
        }

        public static float efufkw(int index)
        {
            return ConstantPool.Instance.floats[index];
        }

        public static double efufkx(int index)
        {
            return ConstantPool.Instance.doubles[index];
        }

        /// <summary>
        /// Decodes exactly one array from data, reading it through ldygyt.efufmo.
        /// </summary>
        public static Array efufky(byte[] data)
        {
            Stream stream = ldygyt.efufmo(new MemoryStream(data));
            Array result;
            try
            {
                result = ConstantPool.ReadArray(stream);
            }
            finally
            {
                // The finally block disposes the stream even when ReadArray throws.
                if (stream != null)
                {
                    stream.Dispose();
                }
            }
            return result;
        }

        public static string efufkz()
        {
            char[] array = "".ToCharArray();
            int num = array.Length;
            // XORs each char with 92. The ConstantPool static constructor uses the result as the
            // resource name.
            while ((num += -1) >= 0)
            {
                array[num] = (char)(array[num] ^ 92);
            }
            return new string(array);
        }

        private delegate string ResourceNameProvider();
    }
}
