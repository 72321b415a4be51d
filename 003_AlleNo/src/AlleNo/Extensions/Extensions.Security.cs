namespace AlleNo.Extensions;

using System;
using System.IO;
using System.Reflection;

internal class xliroj
{
    private sealed class ConstantTables
    {
        private static readonly xliroj.ResourceNameProvider resourceName;
        public static readonly xliroj.ConstantTables Instance;

        internal int[] Ints;
        internal long[] Longs;
        internal float[] Floats;
        internal double[] Doubles;

        static ConstantTables()
        {
            resourceName = new xliroj.ResourceNameProvider(xliroj.ynfrlo);
            // Runs on first use of any lookup. If loading throws here, every later lookup throws
            // TypeInitializationException.
            Instance = new xliroj.ConstantTables();
        }

        private ConstantTables()
        {
            Stream stream = xliror.ynfrnd(Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName.Invoke()));
            Load(stream);
        }

        private void Load(Stream source) {
            var reader = new BinaryReader(source);

            int length;

            // Each section is a length word and its items, read in this fixed order: ints, longs,
            // floats, doubles. A length of zero or less leaves that array null, so any lookup into
            // it throws.
            length = reader.ReadInt32() ^ 318859300;
            if (length > 0)
            {
                Ints = new int[length];
                // Items are stored last-first: the first value read lands at the highest index and
                // the last at index 0.
                while (--length >= 0)
                {
                    Ints[length] = reader.ReadInt32() ^ 1398505210;
                }
            }

            length = reader.ReadInt32() ^ 1791593274;
            if (length > 0)
            {
                Longs = new long[length];
                while (--length >= 0)
                {
                    // The mask has no bits above the low 32, so the high half of each long is
                    // stored as is.
                    Longs[length] = reader.ReadInt64() ^ 835894048L;
                }
            }

            length = reader.ReadInt32() ^ 298415404;
            if (length > 0)
            {
                Floats = new float[length];
                while (--length >= 0)
                {
                    // Float and double items carry no mask, unlike the length words.
                    Floats[length] = reader.ReadSingle();
                }
            }

            length = reader.ReadInt32() ^ 707729050;
            if (length > 0)
            {
                Doubles = new double[length];
                while (--length >= 0)
                {
                    Doubles[length] = reader.ReadDouble();
                }
            }
        }

        internal static Array ReadArray(Stream source) {
            var reader = new BinaryReader(source);

            int length = reader.ReadInt32() ^ 1362902563;
            // The type name must be read even for codes 1 and 2, which ignore it, so that the code
            // byte after it is read from the right place.
            string dataType = reader.ReadString();
            byte dataTypeCode = reader.ReadByte();

            if (dataTypeCode == 1)
            {
                byte[] ret = new byte[length];
                reader.Read(ret, 0, length);
                return ret;
            }
            else if (dataTypeCode == 2)
            {
                // Counts characters in the reader's encoding, not bytes.
                var ret = reader.ReadChars(length);
                return ret;
            }
            else
            {
                // Throws if the type name does not resolve. The element type must match the boxed
                // type read for the code exactly, because SetValue does not widen, for example an
                // Int32 into a long[].
                Array ret = Array.CreateInstance(Type.GetType(dataType, true), length);
                FillArray(dataTypeCode, ret, length, reader);
                return ret;
            }
        }

        private static void FillArray(byte typeCode, Array target, int count, BinaryReader reader) {
            for (int i = 0; i < count; i++)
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
                        // A code outside 3 to 13 fails here, after the array has been created.
                        throw new InvalidOperationException();
                }
                target.SetValue(value, i);
            }
        }
    }

    private delegate string ResourceNameProvider();

    public static int ynfrlj(int index) {
        return ConstantTables.Instance.Ints[index];
    }
    public static long ynfrlk(int index) {
        return ConstantTables.Instance.Longs[index];
    }
    public static float ynfrll(int index) {
        return ConstantTables.Instance.Floats[index];
    }
    public static double ynfrlm(int index) {
        return ConstantTables.Instance.Doubles[index];
    }
    /// <summary>
    /// The stream is always disposed, whether reading succeeds or throws.
    /// </summary>
    public static Array ynfrln(byte[] data) {
        var stream = xliror.ynfrnd(new MemoryStream(data));
        try
        {
            return xliroj.ConstantTables.ReadArray(stream);
        }
        finally
        {
            if (stream != null)
            {
                stream.Dispose();
            }
        }
    }

    public static string ynfrlo() {
        char[] chars = "ÙåÌï".ToCharArray();
        int i = chars.Length;
        while (--i >= 0)
        {
            // Each character is XORed with 142 to give the resource name.
            chars[i] = (char)(chars[i] ^ 142);
        }
        return new string(chars);
    }
}
