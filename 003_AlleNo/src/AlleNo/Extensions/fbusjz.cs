/*
 * Loads tables of int, long, float and double values once from a manifest resource of the
 * executing assembly and hands them out by index, and also rebuilds typed arrays from byte
 * buffers. The resource name comes from bbmefr, and both the resource stream and each buffer pass
 * through fbuskh.bbmehg before a BinaryReader reads them. The lazily built singleton ConstantStore
 * holds the four arrays that the index getters share. Counts and int and long values are stored
 * XORed with fixed keys.
 */
using System;
using System.IO;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal class fbusjz
    {
        private sealed class ConstantStore
        {
            /// <summary>
            /// This field is declared before Instance, so it is set first; swapping them would make
            /// the constructor invoke a null delegate.
            /// </summary>
            private static readonly NameProvider resourceNameProvider = new NameProvider(bbmefr);
            public static readonly ConstantStore Instance = new ConstantStore();

            internal int[] ints;

            internal long[] longs;

            internal float[] floats;

            internal double[] doubles;
            /// <summary>
            /// An explicit static constructor delays loading the resource until ConstantStore is
            /// first touched, including through the static ReadArray.
            /// </summary>
            static ConstantStore() { }
            private ConstantStore()
            {
                Stream stream = fbuskh.bbmehg(Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceNameProvider()));
                Load(stream);
            }

            private void Load(Stream source)
            {
                BinaryReader binaryReader = new BinaryReader(source);
                // If the decoded count is zero or negative, ints stays null and bbmefm throws. For
                // a count of 3, the loop fills ints[2], then ints[1], then ints[0].
                int num = (binaryReader.ReadInt32() ^ 1732791560);
                if (num > 0)
                {
                    ints = new int[num];
                    while ((num -= 1) >= 0)
                    {
                        ints[num] = (binaryReader.ReadInt32() ^ 1101360145);
                    }
                }

                num = (binaryReader.ReadInt32() ^ 1100904559);
                if (num > 0)
                {
                    longs = new long[num];
                    while ((num -= 1) >= 0)
                    {
                        // The key is a positive int widened to long, so only the low 32 bits of
                        // each stored value are flipped.
                        longs[num] = (binaryReader.ReadInt64() ^ 1984819437);
                    }
                }

                num = (binaryReader.ReadInt32() ^ 364599811);
                if (num > 0)
                {
                    floats = new float[num];
                    while ((num -= 1) >= 0)
                    {
                        // Float and double values are read as stored, with no key applied.
                        floats[num] = binaryReader.ReadSingle();
                    }
                }

                num = (binaryReader.ReadInt32() ^ 366666669);
                // Because of this early return, doubles stays null when the stored count is not
                // positive.
                if (num <= 0)
                {
                    return;
                }

                doubles = new double[num];
                while ((num -= 1) >= 0)
                {
                    doubles[num] = binaryReader.ReadDouble();
                }
            }

            /// <summary>
            /// The record layout is an XORed element count, a length-prefixed type name and a kind
            /// byte. Kinds 1 and 2 return byte or char arrays directly and ignore the type name.
            /// Any other kind resolves the name with throwOnError set, so an unknown name throws.
            /// </summary>
            internal static Array ReadArray(Stream source)
            {
                BinaryReader binaryReader = new BinaryReader(source);
                int num = (binaryReader.ReadInt32() ^ 2143841828);
                string typeName = binaryReader.ReadString();
                byte b = binaryReader.ReadByte();
                if (b == 1)
                {
                    byte[] array = new byte[num];
                    binaryReader.Read(array, 0, num);
                    return array;
                }

                if (b == 2)
                {
                    // num counts characters, not bytes, so the bytes consumed depend on the
                    // reader's encoding.
                    return binaryReader.ReadChars(num);
                }

                Type type = Type.GetType(typeName, true);
                Array array2 = Array.CreateInstance(type, num);
                ReadElements(b, array2, num, binaryReader);
                return array2;
            }

            /// <summary>
            /// Kinds 3 to 13 each select one primitive read, and any other kind throws
            /// InvalidOperationException. The element type named by the record must accept the
            /// boxed value passed to SetValue.
            /// </summary>
            private static void ReadElements(byte kind, Array target, int count, BinaryReader reader)
            {
                int num = 0;
                while (num < count)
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
                        default:
                            throw new InvalidOperationException();
                    }

                    target.SetValue(value, num);
                    num += 1;
                }
            }
        }

        private delegate string NameProvider();

        /// <summary>
        /// The first call to any getter builds the store. An index outside the table throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static int bbmefm(int index)
        {
            return ConstantStore.Instance.ints[index];
        }

        public static long bbmefn(int index)
        {
            return ConstantStore.Instance.longs[index];
        }

        public static float bbmefo(int index)
        {
            return ConstantStore.Instance.floats[index];
        }

        public static double bbmefp(int index)
        {
            return ConstantStore.Instance.doubles[index];
        }

        public static Array bbmefq(byte[] data)
        {
            // The stream returned by bbmehg is disposed in the finally block, even when ReadArray
            // throws.
            Stream stream = fbuskh.bbmehg(new MemoryStream(data));
            try
            {
                return ConstantStore.ReadArray(stream);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Dispose();
                }
            }
        }

        public static string bbmefr()
        {
            // The resource name is rebuilt at run time by XORing each character with 0x72, working
            // from the last character to the first.
            char[] array = "3\u0007\u001B>".ToCharArray();
            int num = array.Length;
            while (true)
            {
                if ((num -= 1) < 0)
                {
                    break;
                }

                array[num] = (char)(array[num] ^ 0x72);
            }

            return new string(array);
        }
    }
}
