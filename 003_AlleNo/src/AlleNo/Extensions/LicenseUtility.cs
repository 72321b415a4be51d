/*
 * Builds product message strings, computes short hash codes from text, and provides an MD5-style
 * digest routine plus two IProductInfo carriers. The message builders read a product's name,
 * version, build or key and join them with fragments fetched from StringTable by number. KeyHash
 * runs add-then-multiply loops over a string's characters, seeded from ConstantTable and an int
 * salt array, then renders the total as hex or formatted text. ProductInfo supplies defaults and
 * live values, and ProductInfoSnapshot freezes another info's values under a replacement name.
 */
using System;
using System.Text;
using System.Reflection;

namespace AlleNo.Extensions
{
    static class LicenseStrings
    {
        /// <summary>
        /// Version and build go through EnsureSuffix, so a null or empty value adds nothing instead
        /// of throwing.
        /// </summary>
        public static string BuildSummary(IProductInfo info)
        {
            return string.Concat(
                StringTable.Get(30403), info.Name,
                StringTable.Get(30230), EnsureSuffix(info.Version),
                StringTable.Get(30186), EnsureSuffix(info.Build));
        }

        /// <summary>
        /// ToUpper uses the current culture's rules, and a null Name throws here. The key loses at
        /// most one trailing character through TrimTrailing. A non-empty suffix is appended after
        /// its own separator fragment, and null or empty both skip it.
        /// </summary>
        public static string BuildKeyMessage(IProductInfo info, string suffix = null)
        {
            string message = string.Concat(
                StringTable.Get(29958), info.Name.ToUpper(),
                StringTable.Get(29700), TrimTrailing(info.Key),
                StringTable.Get(27598));

            if (!string.IsNullOrEmpty(suffix))
                message += StringTable.Get(27400) + suffix;

            return message;
        }

        /// <summary>
        /// Has the same shape as BuildKeyMessage, but it keeps the name's case and passes the
        /// version through EnsureSuffix.
        /// </summary>
        public static string BuildVersionMessage(IProductInfo info, string suffix = null)
        {
            string message = string.Concat(
                StringTable.Get(27509), info.Name,
                StringTable.Get(27349), EnsureSuffix(info.Version),
                StringTable.Get(27253));

            if (!string.IsNullOrEmpty(suffix))
                message += StringTable.Get(27037) + suffix;

            return message;
        }

        public static string BuildShortMessage(IProductInfo info, string suffix = null)
        {
            string message = info.Name
                + StringTable.Get(27089)
                + EnsureSuffix(info.Version);

            if (!string.IsNullOrEmpty(suffix))
                message += StringTable.Get(26729) + suffix;

            return message;
        }

        /// <summary>
        /// string.Join with an empty separator acts as plain concatenation of the nine parts. The
        /// number's appearance depends entirely on the format string taken from the table.
        /// </summary>
        public static string BuildDetailMessage(string name, int number, string value, string suffix = null)
        {
            string message = string.Join(
                string.Empty,
                StringTable.Get(26730),
                name,
                StringTable.Get(26699),
                string.Format(StringTable.Get(28577), number),
                StringTable.Get(28574),
                value,
                StringTable.Get(28433));

            if (!string.IsNullOrEmpty(suffix))
                message += StringTable.Get(28377) + suffix;

            return message;
        }

        /// <summary>
        /// Only HasValue is tested. True and false both pick the first fragment, and only null, the
        /// default, picks the second.
        /// </summary>
        public static string GetStatusText(bool? value = null)
        {
            return value.HasValue
                ? StringTable.Get(28091)
                : StringTable.Get(28273);
        }

        /// <summary>
        /// The arguments come out in reverse order: second appears before first.
        /// </summary>
        public static string BuildPair(string first, string second)
        {
            return string.Concat(
                StringTable.Get(27906), second,
                StringTable.Get(27774), first,
                StringTable.Get(27759));
        }

        public static string BuildProgress(int value, int total)
        {
            return StringTable.Get(27722) + string.Format(StringTable.Get(25492), value, total) + StringTable.Get(25542);
        }

        /// <summary>
        /// Removes at most one of two longer endings, checked in order, and then, independently,
        /// one trailing character. The cut lengths six and five are fixed here, so each one relies
        /// on its table string having exactly that length.
        /// </summary>
        static string TrimSuffixes(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            string p = text;
            if (p.EndsWith(StringTable.Get(24955)))
                p = p.Substring(0, p.Length - 6);
            else if (p.EndsWith(StringTable.Get(24915)))
                p = p.Substring(0, p.Length - 5);
            if (p.EndsWith(StringTable.Get(24767)))
                p = p.Substring(0, p.Length - 1);
            return p;
        }

        static string TrimTrailing(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            if (text.EndsWith(StringTable.Get(24722)))
                text = text.Substring(0, text.Length - 1);
            return text;
        }

        /// <summary>
        /// When the text lacks the first marker, it first gets the second marker unless it already
        /// ends with it, and then gets the first marker. Text that already contains the first
        /// marker is returned unchanged, so applying this twice gives the same result as applying
        /// it once.
        /// </summary>
        static string EnsureSuffix(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            if (!text.Contains(StringTable.Get(24716)))
            {
                if (!text.EndsWith(StringTable.Get(24827)))
                    text += StringTable.Get(24827);
                text += StringTable.Get(24716);
            }

            return text;
        }
    }

    /// <summary>
    /// Each hash is a running total over UTF-16 chars that adds the char code and then multiplies
    /// by a table constant, wrapping modulo 2^64 under C#'s default unchecked arithmetic. Null text
    /// throws on text.Length, and empty text yields the rendering of the seed alone.
    /// </summary>
    static class KeyHash
    {
        public static string ShortHash(string text, int[] salt)
        {
            ulong hash = (ulong)ConstantTable.GetLong(0);

            for (int i = 0; i < text.Length; i++)
            {
                hash += text[i];
                hash *= (ulong)ConstantTable.GetLong(1);
            }

            // The eight bytes come in BitConverter's platform byte order, are hex-rendered, padded
            // with a table string and cut to six characters. Substring throws if fewer than six
            // characters are available. A negative salt[1] is sign-extended by the cast, so it
            // flips the high bits as well.
            return string.Concat(
                HexHelper.ToHex(BitConverter.GetBytes(hash ^ (ulong)salt[1]), false),
                StringTable.Get(24788))
                .Substring(0, 6);
        }

        public static string ReverseShortHash(string text)
        {
            ulong hash = (ulong)ConstantTable.GetLong(2);

            for (int i = 0; i < text.Length; i++)
            {
                // Walks the string from last character to first, so for "abc" the order is c, b,
                // a.
                hash += text[text.Length - 1 - i];
                hash *= (ulong)ConstantTable.GetLong(3);
            }

            return string.Concat(
                HexHelper.ToHex(BitConverter.GetBytes(hash), false),
                StringTable.Get(24635))
                .Substring(0, 6);
        }

        public static string LongHash(string text)
        {
            ulong hash = (ulong)ConstantTable.GetLong(4);

            for (int i = 0; i < text.Length; i++)
            {
                hash += text[i];
                hash *= (ulong)ConstantTable.GetLong(5);
            }

            // How many characters are kept comes from ConstantTable, and the format string decides
            // how the 64-bit total prints.
            return (hash.ToString(StringTable.Get(24611)) + StringTable.Get(24621)).Substring(0, ConstantTable.GetInt(41));
        }

        public static string SeededLongHash(string text, int[] salt)
        {
            // salt[3] requires the salt array to have at least four entries.
            ulong hash = (ulong)ConstantTable.GetLong(6) + (ulong)salt[3];

            for (int i = 0; i < text.Length; i++)
            {
                hash += text[i];
                hash *= (ulong)ConstantTable.GetLong(7);
            }

            return (hash.ToString(StringTable.Get(24685)) + StringTable.Get(24681)).Substring(0, 8);
        }

        public static string SaltedShortHash(string text, int[] salt)
        {
            ulong hash = (ulong)ConstantTable.GetLong(8);

            for (int i = 0; i < text.Length; i++)
            {
                // salt[0] is added before every character, so for text of length n it contributes
                // n times, and each addition is scaled by the multiplications that follow it.
                hash += (ulong)salt[0];
                hash += text[i];
                hash *= (ulong)ConstantTable.GetLong(9);
            }

            return string.Concat(
                HexHelper.ToHex(BitConverter.GetBytes(hash), false),
                StringTable.Get(26536))
                .Substring(0, 6);
        }

        public static string OffsetShortHash(string text, int[] salt)
        {
            // Any ulong overflow or underflow while combining salt[3] and salt[0] wraps.
            ulong hash = (ulong)ConstantTable.GetLong(6) + (ulong)salt[3] - (ulong)salt[0];

            for (int i = 0; i < text.Length; i++)
            {
                hash += text[i];
                hash *= (ulong)ConstantTable.GetLong(10);
            }

            return string.Concat(
                HexHelper.ToHex(BitConverter.GetBytes(hash), false),
                StringTable.Get(26600))
                .Substring(0, 6);
        }

        public static int SkippingHash(string text, int[] salt)
        {
            ulong hash = (ulong)ConstantTable.GetLong(11);

            for (int i = 0; i < text.Length; i++)
            {
                // When i is a multiple of salt[1], the index is bumped by one before the read, and
                // the loop's own i++ follows. With salt[1] = 3 and five characters, i goes 0→1
                // (reads text[3]), then 2 (text[2]), then 3→4 (text[0]), and the loop ends.
                // salt[1] must be nonzero, or the modulo throws.
                i += i % salt[1] == 0 ? 1 : 0;

                hash += text[text.Length - 1 - i];
                hash *= (ulong)ConstantTable.GetLong(12);
            }

            // The cast keeps the low 32 bits, and Math.Abs throws OverflowException when those
            // bits equal int.MinValue.
            return Math.Abs((int)hash);
        }
    }

    /// <summary>
    /// Follows the MD5 structure: the message is padded, split into 64-byte blocks, and put through
    /// 64 rounds per block, with each block's result added into four state words. words holds the
    /// current block's sixteen little-endian words, and constants and shifts are indexed by round
    /// number.
    /// </summary>
    sealed class Md5Hasher
    {
        readonly uint[] constants;
        readonly int[] shifts;
        uint stateA;
        uint stateB;
        uint stateC;
        uint stateD;
        readonly uint[] words;

        byte[] input;

        /// <summary>
        /// The text is encoded as UTF-8, so a non-ASCII character contributes its multi-byte
        /// sequence.
        /// </summary>
        public byte[] ComputeHash(string text)
        {
            return ComputeHash(System.Text.Encoding.UTF8.GetBytes(text));
        }

        public byte[] ComputeHash(byte[] data)
        {
            // Pad reads the message from this field, so it must be set first.
            input = data;

            byte[] p = Pad();
            // The word count is the padded byte count divided by 4, and words / 16 is the number
            // of 64-byte blocks. A 3-byte input pads to 64 bytes, which gives 16 words and one
            // block.
            uint total = (uint)((p.Length * 8) / 32);

            uint x = 0;

            for (; x < total / 16; x++)
            {
                LoadBlock(p, x);
                ProcessBlock();
            }

            // Digest bytes 0–3, 4–7, 8–11 and 12–15 hold A, B, C and D in BitConverter byte order.
            // The ranges don't overlap, so the order of the copies doesn't matter.
            byte[] result = new byte[16];
            System.Array.Copy(BitConverter.GetBytes(stateA), 0, result, 0, 4);
            System.Array.Copy(BitConverter.GetBytes(stateD), 0, result, 12, 4);
            System.Array.Copy(BitConverter.GetBytes(stateB), 0, result, 4, 4);
            System.Array.Copy(BitConverter.GetBytes(stateC), 0, result, 8, 4);

            return result;
        }

        void ProcessBlock()
        {
            uint f = 0;

            uint A = stateA;
            uint B = stateB;
            uint C = stateC;
            uint D = stateD;
            uint X = 0;

            int k = 0;

            // Each group of 16 rounds has its own mixing function and word schedule: k = i, then
            // (5i+1) mod 16, (3i+5) mod 16, and 7i mod 16. For i = 17 the word is 86 mod 16 = 6,
            // and for i = 49 it is 343 mod 16 = 7.
            for (int i = 0; i < 64; i++)
            {
                if (i >= 0 && i <= 15)
                {
                    f = (B & C) | ((~B) & D);
                    k = i;
                }
                else if (i >= 16 && i <= 31)
                {
                    f = (B & D) | (C & (~D));
                    k = (5 * i + 1) % 16;
                }
                else if (i >= 32 && i <= 47)
                {
                    f = B ^ C ^ D;
                    k = (3 * i + 5) % 16;
                }
                else if (i >= 48 && i <= 63)
                {
                    f = C ^ (B | (~D));
                    k = (7 * i) % 16;
                }

                // Rotates the registers: D takes C, C takes B, A takes the old D, and B becomes B
                // plus the left-rotated sum. The rotation is built from two shifts.
                uint temp = D;
                D = C;
                C = B;
                X = A + f + constants[i] + words[k];
                X = (X << shifts[i]) | (X >> (32 - shifts[i]));
                B = B + X;
                A = temp;
            }

            // Adding the round results back into the saved state chains each block onto the ones
            // before it.
            stateA += A;
            stateB += B;
            stateC += C;
            stateD += D;
        }

        void LoadBlock(byte[] data, uint block)
        {
            // Shifting by 6 multiplies by 64 and turns a block index into a byte offset, so block
            // 1 starts at byte 64.
            block <<= 6;

            for (uint i = 0; i < 64; i = i + 4)
                words[(int)i >> 2] =
                    (uint)(data[(int)block + (int)(i + 3)] << 24) |
                    (uint)(data[(int)block + (int)(i + 2)] << 16) |
                    (uint)(data[(int)block + (int)(i + 1)] << 8) |
                    data[(int)(block + i)];
        }

        byte[] Pad()
        {
            const int bitsIn512Block = 512;

            int i;

            // Computes the padding bits needed to reach 448 mod 512, which leaves 64 bits for the
            // length. For 3 bytes (24 bits) the filler is 424 bits, so the total is 3 + 53 + 8 =
            // 64 bytes. For 56 bytes the filler is 0, which becomes a full 512 bits, so the total
            // is 128 bytes. For 60 bytes the filler is −32, and adding 512 before the modulo gives
            // 480.
            int filler = (int)(448 - input.Length * 8 % bitsIn512Block);
            uint length = (uint)((filler + bitsIn512Block) % bitsIn512Block);

            if (length == 0)
                length = (uint)bitsIn512Block;

            uint total = (uint)(input.Length + length / 8 + 8);
            byte[] p = new byte[total];

            for (i = 0; i < input.Length; i++)
                p[i] = input[i];

            // Sets the top bit of the first padding byte; the rest of the padding is already zero
            // from allocation.
            p[input.Length] |= 128; // 1000 0000

            // 64-bit
            ulong sizeInBits = (ulong)input.Length * 8;
            // Writes the bit length little-endian: i = 8 puts the lowest byte at total − 8, and i
            // = 1 puts the highest byte at total − 1.
            for (i = 8; i > 0; i--)
                p[total - i] = (byte)((sizeInBits >> ((8 - i) * 8)) & 255); // 11111111

            return p;
        }
    }

    /// <summary>
    /// Reads every member of another IProductInfo once, at construction. Values the source computes
    /// on each read, such as ProductInfo's Timestamp, are therefore frozen. Name is replaced by a
    /// table string, and the incoming name is kept as OriginalName.
    /// </summary>
    class ProductInfoSnapshot : IProductInfo
    {
        private readonly System.Reflection.Assembly assembly;
        private readonly DateTime timestamp;
        private readonly string name;
        private readonly string source;
        private readonly string originalName;
        private readonly string key;
        private readonly string version;
        private readonly string platform;
        private readonly string framework;
        private readonly string operatingSystem;
        private readonly string build;
        private readonly string architecture;
        private readonly string channel;

        public System.Reflection.Assembly Assembly => assembly;
        public DateTime Timestamp => timestamp;
        public string Name => name;
        public string Source => source;
        public string OriginalName => originalName;
        public string Key => key;
        public string Version => version;
        public string Platform => platform;
        public string Framework => framework;
        public string OperatingSystem => operatingSystem;
        public string Build => build;
        public string Architecture => architecture;
        public string Channel => channel;

        public ProductInfoSnapshot(IProductInfo info)
        {
            this.assembly = info.Assembly;
            this.timestamp = info.Timestamp;
            this.name = StringTable.Get(26570);
            this.source = info.Source;
            this.originalName = info.Name;
            this.key = info.Key;
            this.version = info.Version;
            this.platform = info.Platform;
            this.framework = info.Framework;
            this.operatingSystem = info.OperatingSystem;
            this.build = info.Build;
            this.architecture = info.Architecture;
            this.channel = info.Channel;
        }
    }

    /// <summary>
    /// Defaults come from StringTable when an instance is created. Version, Platform, Framework,
    /// OperatingSystem and Key can be overwritten later, but Build, Architecture and Channel are
    /// get-only and keep their table values.
    /// </summary>
    class ProductInfo : IProductInfo
    {
        /// <summary>
        /// Both are evaluated on every read, and Timestamp returns the current UTC time, so two
        /// reads can differ.
        /// </summary>
        public System.Reflection.Assembly Assembly => typeof(ProductInfo).Assembly;
        public DateTime Timestamp => DateTime.UtcNow;

        public string Name { get; set; }
        public string Source { get; set; }

        public string Version { get; set; } = StringTable.Get(26374);
        public string Platform { get; set; } = StringTable.Get(26491);
        public string Framework { get; set; } = StringTable.Get(26462);
        public string OperatingSystem { get; set; } = StringTable.Get(26299);
        public string Build { get; } = StringTable.Get(26282);
        public string Architecture { get; } = StringTable.Get(26244);
        public string Channel { get; } = StringTable.Get(26342);
        public string Key { get; set; } = StringTable.Get(26333);

        /// <summary>
        /// Name is stored as given, null included, and Source is always set from the table.
        /// </summary>
        public ProductInfo(string name)
        {
            this.Name = name;
            this.Source = StringTable.Get(26160);
        }
    }
}
