/*
 * Builds text from the values of a jheibq object, derives short checksum strings and numbers from
 * text plus a salt array, computes MD5 digests, and supplies two jheibq implementations. All
 * literal fragments and numeric seeds come from index lookups into jheidm.nbvwju and
 * jheidn.nbvwjy/nbvwjx, so the exact text and constants are set there. InfoTextBuilder reads the
 * uxucfs, uxucft and uxucfx values of any jheibq, such as InfoSnapshot or DefaultInfo, and glues
 * table fragments between them. Md5Hasher keeps its running state in instance fields: ComputeHash
 * resets that state, pads the input, then runs LoadBlock and ProcessBlock once per 64-byte block.
 */
#nullable enable
using System;
using System.Reflection;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Every method returns a new string by concatenation and changes no state, so calls may come
    /// in any order.
    /// </summary>
    internal static class InfoTextBuilder
    {
        /// <summary>
        /// uxucft and uxucfx pass through EnsureTerminated, so a null or empty value adds nothing,
        /// while uxucfs is inserted as it stands.
        /// </summary>
        public static string Compose(jheibq info)
        {
            return jheidm.nbvwju(31655) + info.uxucfs + jheidm.nbvwju(31683) + EnsureTerminated(info.uxucft) + jheidm.nbvwju(31368) + EnsureTerminated(info.uxucfx);
        }

        /// <summary>
        /// The extra text, with its own leading fragment, is appended only when it is non-null and
        /// non-empty; otherwise the result ends with the terminated uxucfx.
        /// </summary>
        public static string ComposeShort(jheibq info, string? extra = null)
        {
            string conUrl = jheidm.nbvwju(31435) + info.uxucfs + jheidm.nbvwju(31020) + EnsureTerminated(info.uxucfx);
            if (!string.IsNullOrEmpty(extra))
            {
                conUrl += jheidm.nbvwju(31141) + extra;
            }

            return conUrl;
        }

        /// <summary>
        /// Same shape as ComposeShort, but it uses uxucft in place of uxucfx and adds a closing
        /// fragment before any extra text.
        /// </summary>
        public static string ComposeLong(jheibq info, string? extra = null)
        {
            string conUrl = jheidm.nbvwju(31160) + info.uxucfs + jheidm.nbvwju(30788) + EnsureTerminated(info.uxucft) + jheidm.nbvwju(30875);
            if (!string.IsNullOrEmpty(extra))
            {
                conUrl += jheidm.nbvwju(30473) + extra;
            }

            return conUrl;
        }

        /// <summary>
        /// Like ComposeLong, but uxucfs starts the result with no leading fragment.
        /// </summary>
        public static string ComposePlain(jheibq info, string? extra = null)
        {
            string conUrl = info.uxucfs + jheidm.nbvwju(30488) + EnsureTerminated(info.uxucft) + jheidm.nbvwju(30352);
            if (!string.IsNullOrEmpty(extra))
            {
                conUrl += jheidm.nbvwju(29957) + extra;
            }

            return conUrl;
        }

        /// <summary>
        /// Takes two plain strings rather than a jheibq; neither of them is passed through
        /// EnsureTerminated.
        /// </summary>
        public static string ComposeFor(string first, string second, string? extra = null)
        {
            string conUrl = jheidm.nbvwju(29994) + first + jheidm.nbvwju(30020) + second + jheidm.nbvwju(29706);
            if (!string.IsNullOrEmpty(extra))
            {
                conUrl += jheidm.nbvwju(29792) + extra;
            }

            return conUrl;
        }

        /// <summary>
        /// Only whether the flag is set matters: true and false both return the second fragment,
        /// and null returns the first.
        /// </summary>
        public static string SelectText(bool? flag = null)
        {
            if (!flag.HasValue)
            {
                return jheidm.nbvwju(29868);
            }

            return jheidm.nbvwju(29924);
        }

        public static string ComposePair(string first, string second)
        {
            return jheidm.nbvwju(29593) + first + jheidm.nbvwju(29292) + second + jheidm.nbvwju(28950);
        }

        /// <summary>
        /// Appends the suffix fragment (29015) and then the marker fragment (29006) unless the
        /// marker already occurs somewhere in the text. For example, text T without the marker
        /// becomes T+suffix+marker, and T already ending in the suffix gets only the marker. Text
        /// that contains the marker is returned unchanged, and null or empty text becomes an empty
        /// string.
        /// </summary>
        private static string EnsureTerminated(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            if (!text.Contains(jheidm.nbvwju(29006)))
            {
                if (!text.EndsWith(jheidm.nbvwju(29015)))
                {
                    text += jheidm.nbvwju(29015);
                }

                text += jheidm.nbvwju(29006);
            }

            return text;
        }
    }

    /// <summary>
    /// Each method seeds a 64-bit accumulator from the jheidn table, then adds each character code
    /// and multiplies by a table multiplier. In the default unchecked context the arithmetic wraps
    /// modulo 2^64, so long text never throws.
    /// </summary>
    internal static class KeyChecksums
    {
        /// <summary>
        /// salt needs at least two elements, because salt[1] is XORed into the final value. The
        /// bytes from BitConverter follow the host's byte order before jheiab.qkujdg turns them
        /// into text. The appended fragment lengthens the string before the first six characters
        /// are kept; if the total is shorter than six, Substring throws.
        /// </summary>
        public static string HashWithSalt(string text, int[] salt)
        {
            ulong num = (ulong)jheidn.nbvwjy(0);
            for (int i = 0; i < text.Length; i++)
            {
                num += text[i];
                num *= (ulong)jheidn.nbvwjy(1);
            }

            return string.Concat(jheiab.qkujdg(BitConverter.GetBytes(num ^ (ulong)salt[1]), false), jheidm.nbvwju(29034)).Substring(0, 6);
        }

        /// <summary>
        /// Walks the characters from last to first, so reversed inputs generally give different
        /// results.
        /// </summary>
        public static string HashReversed(string text)
        {
            ulong num = (ulong)jheidn.nbvwjy(2);
            for (int i = 0; i < text.Length; i++)
            {
                num += text[text.Length - 1 - i];
                num *= (ulong)jheidn.nbvwjy(3);
            }

            return string.Concat(jheiab.qkujdg(BitConverter.GetBytes(num), false), jheidm.nbvwju(29065)).Substring(0, 6);
        }

        /// <summary>
        /// The value is formatted with a format string from the table and cut to a length also read
        /// from the table.
        /// </summary>
        public static string HashToText(string text)
        {
            ulong num = (ulong)jheidn.nbvwjy(4);
            for (int i = 0; i < text.Length; i++)
            {
                num += text[i];
                num *= (ulong)jheidn.nbvwjy(5);
            }

            return (num.ToString(jheidm.nbvwju(29130)) + jheidm.nbvwju(28688)).Substring(0, jheidn.nbvwjx(23));
        }

        /// <summary>
        /// salt needs at least four elements. A negative salt[3] is sign-extended when cast to
        /// ulong, so it adds a very large value that wraps. The first eight characters are kept.
        /// </summary>
        public static string HashWithSeed(string text, int[] salt)
        {
            ulong num = (ulong)jheidn.nbvwjy(6) + (ulong)salt[3];
            for (int i = 0; i < text.Length; i++)
            {
                num += text[i];
                num *= (ulong)jheidn.nbvwjy(7);
            }

            return (num.ToString(jheidm.nbvwju(28711)) + jheidm.nbvwju(28726)).Substring(0, 8);
        }

        /// <summary>
        /// salt[0] is added before each character, not once. For "ab" the steps are: seed, plus
        /// salt[0] plus 97, times m; then plus salt[0] plus 98, times m.
        /// </summary>
        public static string HashWithOffset(string text, int[] salt)
        {
            ulong num = (ulong)jheidn.nbvwjy(8);
            for (int i = 0; i < text.Length; i++)
            {
                num += (ulong)salt[0];
                num += text[i];
                num *= (ulong)jheidn.nbvwjy(9);
            }

            return string.Concat(jheiab.qkujdg(BitConverter.GetBytes(num), false), jheidm.nbvwju(28743)).Substring(0, 6);
        }

        /// <summary>
        /// Starts from the same seed as HashWithSeed, minus salt[0], but uses its own multiplier.
        /// </summary>
        public static string HashWithSeedDelta(string text, int[] salt)
        {
            ulong num = (ulong)jheidn.nbvwjy(6) + (ulong)salt[3] - (ulong)salt[0];
            for (int i = 0; i < text.Length; i++)
            {
                num += text[i];
                num *= (ulong)jheidn.nbvwjy(10);
            }

            return string.Concat(jheiab.qkujdg(BitConverter.GetBytes(num), false), jheidm.nbvwju(28781)).Substring(0, 6);
        }

        /// <summary>
        /// The loop index jumps forward whenever it is a multiple of salt[1], so salt[1] must be
        /// nonzero. Index 0 always triggers the jump. For length 5 and salt[1] = 3, i goes 0→1 and
        /// reads text[3]; then i = 2 reads text[2]; then i = 3→4 reads text[0]. The result is the
        /// absolute value of the low 32 bits of the accumulator.
        /// </summary>
        public static int HashReversedSkipping(string text, int[] salt)
        {
            ulong num = (ulong)jheidn.nbvwjy(11);
            for (int i = 0; i < text.Length; i++)
            {
                i += i % salt[1] == 0 ? 1 : 0;
                num += text[text.Length - 1 - i];
                num *= (ulong)jheidn.nbvwjy(12);
            }

            return Math.Abs((int)num);
        }
    }

    /// <summary>
    /// Calls on one instance must not overlap, because the chaining values, block words and message
    /// are shared instance fields that ComputeHash overwrites.
    /// </summary>
    internal sealed class Md5Hasher
    {
        /// <summary>
        /// One additive constant for each of the 64 steps in ProcessBlock, indexed by step number.
        /// </summary>
        private readonly uint[] roundConstants = new uint[64]
        {
            0xd76aa478u, 0xe8c7b756u, 0x242070dbu, 0xc1bdceeeu, 0xf57c0fafu, 0x4787c62au, 0xa8304613u, 0xfd469501u,
            0x698098d8u, 0x8b44f7afu, 0xffff5bb1u, 0x895cd7beu, 0x6b901122u, 0xfd987193u, 0xa679438eu, 0x49b40821u,
            0xf61e2562u, 0xc040b340u, 0x265e5a51u, 0xe9b6c7aau, 0xd62f105du, 0x02441453u, 0xd8a1e681u, 0xe7d3fbc8u,
            0x21e1cde6u, 0xc33707d6u, 0xf4d50d87u, 0x455a14edu, 0xa9e3e905u, 0xfcefa3f8u, 0x676f02d9u, 0x8d2a4c8au,
            0xfffa3942u, 0x8771f681u, 0x6d9d6122u, 0xfde5380cu, 0xa4beea44u, 0x4bdecfa9u, 0xf6bb4b60u, 0xbebfbc70u,
            0x289b7ec6u, 0xeaa127fau, 0xd4ef3085u, 0x04881d05u, 0xd9d4d039u, 0xe6db99e5u, 0x1fa27cf8u, 0xc4ac5665u,
            0xf4292244u, 0x432aff97u, 0xab9423a7u, 0xfc93a039u, 0x655b59c3u, 0x8f0ccc92u, 0xffeff47du, 0x85845dd1u,
            0x6fa87e4fu, 0xfe2ce6e0u, 0xa3014314u, 0x4e0811a1u, 0xf7537e82u, 0xbd3af235u, 0x2ad7d2bbu, 0xeb86d391u
        };

        /// <summary>
        /// Left-rotation amount for each step: four distinct amounts per round, repeated across the
        /// round's 16 steps.
        /// </summary>
        private readonly int[] shiftAmounts = new int[64]
        {
            7, 12, 17, 22, 7, 12, 17, 22, 7, 12,
            17, 22, 7, 12, 17, 22, 5, 9, 14, 20,
            5, 9, 14, 20, 5, 9, 14, 20, 5, 9,
            14, 20, 4, 11, 16, 23, 4, 11, 16, 23,
            4, 11, 16, 23, 4, 11, 16, 23, 6, 10,
            15, 21, 6, 10, 15, 21, 6, 10, 15, 21,
            6, 10, 15, 21
        };

        /// <summary>
        /// Starting chaining values; ComputeHash restores all four before every hash so earlier
        /// inputs do not leak into later results.
        /// </summary>
        private uint stateA = 1732584193u;

        private uint stateB = 4023233417u;

        private uint stateC = 2562383102u;

        private uint stateD = 271733878u;

        /// <summary>
        /// Sixteen little-endian words of the current block, written by LoadBlock and read by
        /// ProcessBlock.
        /// </summary>
        private readonly uint[] blockWords = new uint[16];

        /// <summary>
        /// Input bytes for the hash in progress; ComputeHash sets this before calling Pad, which
        /// reads it.
        /// </summary>
        private byte[] message;

        public byte[] ComputeHash(string text)
        {
            return ComputeHash(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// The padded length is always a multiple of 64 bytes, so words/16 is the block count. For
        /// example, 3 bytes pad to 64, giving 16 words and one block. The digest is the four
        /// chaining values, each laid out in BitConverter's byte order.
        /// </summary>
        public byte[] ComputeHash(byte[] data)
        {
            stateA = 1732584193u;
            stateB = 4023233417u;
            stateC = 2562383102u;
            stateD = 271733878u;
            message = data;
            byte[] padded = Pad();
            uint wordCount = (uint)(padded.Length * 8) / 32u;
            for (uint block = 0u; block < wordCount / 16u; block++)
            {
                LoadBlock(padded, block);
                ProcessBlock();
            }

            byte[] digest = new byte[16];
            Array.Copy(BitConverter.GetBytes(stateA), 0, digest, 0, 4);
            Array.Copy(BitConverter.GetBytes(stateB), 0, digest, 4, 4);
            Array.Copy(BitConverter.GetBytes(stateC), 0, digest, 8, 4);
            Array.Copy(BitConverter.GetBytes(stateD), 0, digest, 12, 4);
            return digest;
        }

        /// <summary>
        /// Runs 64 steps in four rounds of 16, each with its own mixing function and word order.
        /// For example, step 16 uses word (5·16+1)%16 = 1. The registers rotate each step, and at
        /// the end the results are added back into the chaining values.
        /// </summary>
        private void ProcessBlock()
        {
            uint a = stateA;
            uint b = stateB;
            uint c = stateC;
            uint d = stateD;
            uint mixed = 0u;
            int wordIndex = 0;
            for (int i = 0; i < 64; i++)
            {
                if (i >= 0 && i <= 15)
                {
                    mixed = (b & c) | (~b & d);
                    wordIndex = i;
                }
                else if (i >= 16 && i <= 31)
                {
                    mixed = (b & d) | (c & ~d);
                    wordIndex = (5 * i + 1) % 16;
                }
                else if (i >= 32 && i <= 47)
                {
                    mixed = b ^ c ^ d;
                    wordIndex = (3 * i + 5) % 16;
                }
                else if (i >= 48 && i <= 63)
                {
                    mixed = c ^ (b | ~d);
                    wordIndex = 7 * i % 16;
                }

                uint previousD = d;
                d = c;
                c = b;
                uint sum = a + mixed + roundConstants[i] + blockWords[wordIndex];
                // Rotates left by the step's amount; masking with 31 keeps both shift counts in
                // the 0–31 range.
                sum = (sum << (shiftAmounts[i] & 31)) | (sum >> ((32 - shiftAmounts[i]) & 31));
                b += sum;
                a = previousD;
            }

            stateA += a;
            stateB += b;
            stateC += c;
            stateD += d;
        }

        /// <summary>
        /// Shifting left by 6 multiplies the block number by 64 to get a byte offset. Each group of
        /// four bytes becomes one word with the first byte lowest, so block 1 reads bytes 64–127.
        /// </summary>
        private void LoadBlock(byte[] data, uint blockIndex)
        {
            blockIndex <<= 6;
            for (uint offset = 0u; offset < 64u; offset += 4u)
            {
                blockWords[offset >> 2] = ((uint)data[blockIndex + offset + 3] << 24) | ((uint)data[blockIndex + offset + 2] << 16) | ((uint)data[blockIndex + offset + 1] << 8) | data[blockIndex + offset];
            }
        }

        /// <summary>
        /// Adds padding bits so the bit length reaches 448 mod 512, using a full 512 bits when it
        /// is already there. For 3 bytes (24 bits) that is 424 bits, or 53 bytes, for a total of
        /// 3+53+8 = 64. For 56 bytes the padding is 64 bytes, for a total of 128.
        /// </summary>
        private byte[] Pad()
        {
            int num = 448 - message.Length * 8 % 512;
            uint num2 = (uint)((num + 512) % 512);
            if (num2 == 0)
            {
                num2 = 512u;
            }

            uint totalLength = (uint)(message.Length + (long)(num2 / 8) + 8);
            byte[] array = new byte[(int)totalLength];
            for (int i = 0; i < message.Length; i++)
            {
                array[i] = message[i];
            }

            // Marks the end of the message with a single 1 bit; the rest of the padding stays zero
            // from array allocation.
            array[message.Length] |= 128;
            // The original length in bits fills the last eight bytes, lowest byte first.
            ulong num3 = (ulong)message.Length * 8uL;
            for (int num4 = 8; num4 > 0; num4--)
            {
                array[totalLength - num4] = (byte)((num3 >> ((8 - num4) * 8 & 63)) & 0xFFu);
            }

            return array;
        }
    }

    /// <summary>
    /// Copies every value from the source once, in the constructor, except the primary text: that
    /// is replaced by a fixed table string, and the source's value stays reachable through
    /// OriginalPrimaryText.
    /// </summary>
    internal class InfoSnapshot : jheibq
    {
        private readonly Assembly assembly;

        private readonly DateTime createdAt;

        private readonly string primaryText;

        private readonly string originalPrimaryText;

        private readonly string secondaryText;

        private readonly string detailText;

        private readonly string extraText;

        private readonly string noteText;

        private readonly string fixedText;

        private readonly string tagText;

        public Assembly uxucfq => assembly;

        public DateTime uxucfr => createdAt;

        public string uxucfs => primaryText;

        public string OriginalPrimaryText => originalPrimaryText;

        public string uxucft => secondaryText;

        public string uxucfu => detailText;

        public string uxucfv => extraText;

        public string uxucfw => noteText;

        public string uxucfx => fixedText;

        public string uxucfy => tagText;

        public InfoSnapshot(jheibq source)
        {
            assembly = source.uxucfq;
            createdAt = source.uxucfr;
            primaryText = jheidm.nbvwju(28851);
            originalPrimaryText = source.uxucfs;
            secondaryText = source.uxucft;
            detailText = source.uxucfu;
            extraText = source.uxucfv;
            noteText = source.uxucfw;
            fixedText = source.uxucfx;
            tagText = source.uxucfy;
        }

        /// <summary>
        /// The selector is shifted down by 49 before matching, so selector 49 gives -123, 50 gives
        /// -8, and any unlisted value gives -1.
        /// </summary>
        internal static int SelectCode(int selector)
        {
            int result;
            switch (selector - 49)
            {
                case 1:
                    result = -8;
                    break;
                case 15:
                    result = -10;
                    break;
                case 12:
                    result = -11;
                    break;
                case 10:
                    result = -121;
                    break;
                case 14:
                    result = -124;
                    break;
                case 17:
                    result = -120;
                    break;
                case 9:
                    result = -3;
                    break;
                case 0:
                    result = -123;
                    break;
                case 16:
                    result = -114;
                    break;
                case 13:
                    result = -15;
                    break;
                case 11:
                    result = -7;
                    break;
                case 22:
                    result = -126;
                    break;
                default:
                    result = -1;
                    break;
            }

            return result;
        }
    }

    /// <summary>
    /// The assembly is always the one defining DefaultInfo, and uxucfr reads the current UTC time
    /// on each access, so two reads can differ. Four text values can be reassigned; the last two
    /// are fixed.
    /// </summary>
    internal class DefaultInfo : jheibq
    {
        private string primaryText;

        public Assembly uxucfq => typeof(DefaultInfo).Assembly;

        public DateTime uxucfr => DateTime.UtcNow;

        public string uxucfs
        {
            get
            {
                return primaryText;
            }
            set
            {
                primaryText = value;
            }
        }

        public string uxucft
        {
            get
            {
                return secondaryText;
            }
            set
            {
                secondaryText = value;
            }
        }

        public string uxucfu
        {
            get
            {
                return detailText;
            }
            set
            {
                detailText = value;
            }
        }

        public string uxucfv
        {
            get
            {
                return extraText;
            }
            set
            {
                extraText = value;
            }
        }

        public string uxucfw
        {
            get
            {
                return noteText;
            }
            set
            {
                noteText = value;
            }
        }

        public string uxucfx => fixedText;

        public string uxucfy => tagText;

        /// <summary>
        /// Field initializers run before the constructor body, so these table defaults are already
        /// in place when the constructor sets the primary text.
        /// </summary>
        private string secondaryText = jheidm.nbvwju(5437);

        private string detailText = jheidm.nbvwju(5426);

        private string extraText = jheidm.nbvwju(5471);

        private string noteText = jheidm.nbvwju(5478);

        private readonly string fixedText = jheidm.nbvwju(5497);

        private readonly string tagText = jheidm.nbvwju(5515);

        /// <summary>
        /// Only the primary text comes from the caller; a null argument leaves uxucfs null, which
        /// the builder methods pass through unchanged.
        /// </summary>
        public DefaultInfo(string primary)
        {
            uxucfs = primary;
        }
    }
}
