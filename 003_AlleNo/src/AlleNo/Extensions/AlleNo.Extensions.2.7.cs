/*
 * Provides string hashing helpers, a four-word block digest over bytes, and a read-only record
 * copied from another vrdcao. Each vrdbzn method folds a string into a 64-bit accumulator, one
 * character at a time, using a seed and multiplier from vrdcck.jwfycf. Some also mix in entries of
 * a caller's key array, then format and cut the result. vrdbzp pads a message, splits it into
 * blocks, runs each block through a round loop that updates four digest words, and returns those
 * words as bytes. vrdbzq captures an assembly, a timestamp and several strings once, at
 * construction.
 */
using System;
using System.Reflection;
using System.Text;

namespace AlleNo.Extensions
{
    internal static class vrdbzn
    {
        /// <summary>
        /// Adds each character code, then multiplies; ulong arithmetic wraps silently on overflow,
        /// and an empty string leaves the bare seed. The result is XORed with one element of keys,
        /// so keys must be non-null and long enough. Its eight bytes are formatted by
        /// vrdbzl.vbwmex, a suffix is appended, and a leading slice is returned.
        /// </summary>
        public static string ngtgld(string value, int[] keys)
        {

            ulong hash = (ulong)vrdcck.jwfycf(0);
            for (int i = vrdcck.jwfyce(0); i < value.Length; i += vrdcck.jwfyce(1))
            {

                hash += value[i];
                hash *= (ulong)vrdcck.jwfycf(1);
            }
            string text = vrdbzl.vbwmex(BitConverter.GetBytes(hash ^ (ulong)keys[vrdcck.jwfyce(1)]), vrdcck.jwfyce(0) != 0) + vrdccj.jwfycb(20562);
            return text.Substring(vrdcck.jwfyce(0), vrdcck.jwfyce(4));
        }

        /// <summary>
        /// Same fold as ngtgld but reads the string from its last character to its first, with its
        /// own seed and multiplier and no key.
        /// </summary>
        public static string ngtgle(string value)
        {

            ulong hash = (ulong)vrdcck.jwfycf(2);
            for (int i = vrdcck.jwfyce(0); i < value.Length; i += vrdcck.jwfyce(1))
            {

                hash += value[value.Length - vrdcck.jwfyce(1) - i];
                hash *= (ulong)vrdcck.jwfycf(3);
            }
            string text = vrdbzl.vbwmex(BitConverter.GetBytes(hash), vrdcck.jwfyce(0) != 0) + vrdccj.jwfycb(20483);
            return text.Substring(vrdcck.jwfyce(0), vrdcck.jwfyce(4));
        }

        /// <summary>
        /// Formats the hash with ToString and a format string from vrdccj rather than through
        /// vrdbzl.vbwmex, then returns a longer prefix than the byte-formatted variants.
        /// </summary>
        public static string ngtglf(string value)
        {

            ulong hash = (ulong)vrdcck.jwfycf(4);
            for (int i = vrdcck.jwfyce(0); i < value.Length; i += vrdcck.jwfyce(1))
            {

                hash += value[i];
                hash *= (ulong)vrdcck.jwfycf(5);
            }
            string text = (hash.ToString(vrdccj.jwfycb(20729)) + vrdccj.jwfycb(20653));
            return text.Substring(vrdcck.jwfyce(0), vrdcck.jwfyce(33));
        }

        public static string ngtglg(string value, int[] keys)
        {

            // The key element offsets the seed, so two different keys give different hashes even
            // for an empty string.
            ulong hash = (ulong)vrdcck.jwfycf(6) + (ulong)keys[vrdcck.jwfyce(6)];
            for (int i = vrdcck.jwfyce(0); i < value.Length; i += vrdcck.jwfyce(1))
            {

                hash += value[i];
                hash *= (ulong)vrdcck.jwfycf(7);
            }
            string text = (hash.ToString(vrdccj.jwfycb(20664)) + vrdccj.jwfycb(20670));
            return text.Substring(vrdcck.jwfyce(0), vrdcck.jwfyce(18));
        }

        public static string ngtglh(string value, int[] keys)
        {

            ulong hash = (ulong)vrdcck.jwfycf(8);
            for (int i = vrdcck.jwfyce(0); i < value.Length; i += vrdcck.jwfyce(1))
            {

                // The key is added before every character, not once, so its effect scales with the
                // string length.
                hash += (ulong)keys[vrdcck.jwfyce(0)];
                hash += value[i];
                hash *= (ulong)vrdcck.jwfycf(9);
            }
            string text =
                vrdbzl.vbwmex(BitConverter.GetBytes(hash), vrdcck.jwfyce(0) != 0) +
                vrdccj.jwfycb(20615);
            return text.Substring(vrdcck.jwfyce(0), vrdcck.jwfyce(4));
        }

        public static string ngtgli(string value, int[] keys)
        {

            // Both key elements are cast to ulong before the arithmetic. A negative int therefore
            // sign-extends, and the subtraction wraps instead of going below zero.
            ulong hash = (ulong)vrdcck.jwfycf(6) + (ulong)keys[vrdcck.jwfyce(6)] -
                (ulong)keys[vrdcck.jwfyce(0)];
            for (int i = vrdcck.jwfyce(0); i < value.Length; i += vrdcck.jwfyce(1))
            {

                hash += value[i];
                hash *= (ulong)vrdcck.jwfycf(10);
            }
            string text = vrdbzl.vbwmex(BitConverter.GetBytes(hash), vrdcck.jwfyce(0) != 0) + vrdccj.jwfycb(20637);
            return text.Substring(vrdcck.jwfyce(0), vrdcck.jwfyce(4));
        }

        public static int ngtglj(string value, int[] keys)
        {

            ulong hash = (ulong)vrdcck.jwfycf(11);
            for (int i = vrdcck.jwfyce(0); i < value.Length; i += vrdcck.jwfyce(1))
            {

                // When i is a multiple of the key, one extra index is skipped on top of the loop
                // increment, so some characters are never hashed. A zero key throws
                // DivideByZeroException.
                i += (i % keys[vrdcck.jwfyce(1)] == vrdcck.jwfyce(0)) ? 1 : 0;
                hash += value[value.Length - vrdcck.jwfyce(1) - i];
                hash *= (ulong)vrdcck.jwfycf(12);
            }
            // Only the low 32 bits survive the cast to int before the sign is removed.
            return Math.Abs((int)hash);
        }
    }

    internal sealed class vrdbzp
    {
        /// <summary>
        /// Indexed by round number in ProcessChunk, alongside shifts.
        /// </summary>
        private readonly uint[] roundConstants;

        // round specific shifts
        private readonly int[] shifts;

        // current digest
        private uint digestA;
        /// <summary>
        /// The four digest words carry state from one block to the next within a single xpojni
        /// call.
        /// </summary>
        private uint digestB;
        private uint digestC;
        private uint digestD;

        // message buffer and size
        private readonly uint[] messageWords = new uint[16];
        private byte[] message;

        public byte[] xpojnh(string value)
        {
            // convert byte array so we can add padding
            return xpojni(Encoding.UTF8.GetBytes(value));
        }

        public byte[] xpojni(byte[] value)
        {
            // The digest fields are saved here and restored before returning, so each call starts
            // from the same values.
            message = value;
            uint startA = digestA, startB = digestB, startC = digestC, startD = digestD;
            byte[] padded = PadMessage();
            // Turns the padded byte length into a word count. Dividing that count in the loop
            // bound gives the number of blocks.
            uint wordCount = (uint)(padded.Length * vrdcck.jwfyce(18)) / (uint)vrdcck.jwfyce(16);
            for (uint chunk = (uint)vrdcck.jwfyce(0);
                 chunk < wordCount / (uint)vrdcck.jwfyce(46);
                 chunk += (uint)vrdcck.jwfyce(1))
            {
                //process in 64-byte chunks
                UpdateMessage(padded, chunk);
                // UpdateMessage must run first, because ProcessChunk reads only messageWords and
                // not the buffer.
                ProcessChunk();
            }

            // create resulting byte[] array
            byte[] hash = new byte[vrdcck.jwfyce(46)];
            // Each digest word is written as its BitConverter bytes at its own offset, in the
            // order A, B, C, D.
            System.Array.Copy(BitConverter.GetBytes(digestA), vrdcck.jwfyce(0), hash,
                vrdcck.jwfyce(0), vrdcck.jwfyce(7));
            System.Array.Copy(BitConverter.GetBytes(digestB), vrdcck.jwfyce(0), hash,
                vrdcck.jwfyce(7), vrdcck.jwfyce(7));
            System.Array.Copy(BitConverter.GetBytes(digestC), vrdcck.jwfyce(0), hash,
                vrdcck.jwfyce(18), vrdcck.jwfyce(7));
            System.Array.Copy(BitConverter.GetBytes(digestD), vrdcck.jwfyce(0), hash,
                vrdcck.jwfyce(44), vrdcck.jwfyce(7));
            digestA = startA; digestB = startB; digestC = startC; digestD = startD;
            return hash;
        }

        // process each 64-byte chunk
        private void ProcessChunk()
        {
            // local vars
            uint temp;
            // Working copies let the digest fields change only once, after all rounds of the
            // block.
            uint a = digestA;
            uint b = digestB;
            uint c = digestC;
            uint d = digestD;
            uint e = (uint)vrdcck.jwfyce(0);
            int f = vrdcck.jwfyce(0);

            //main looping MD5 magic
            for (int i = vrdcck.jwfyce(0); i < vrdcck.jwfyce(12); i += vrdcck.jwfyce(1))
            {
                // The ranges are tested in order and the first match wins. If no branch matches, e
                // and f keep the values from the previous round.
                if (i >= vrdcck.jwfyce(0) && i <= vrdcck.jwfyce(42))
                {
                    e = b & c | ~b & d;
                    f = i;
                }
                else if (i >= vrdcck.jwfyce(46) && i <= vrdcck.jwfyce(657))
                {
                    e = b & d | c & ~d;
                    f = (vrdcck.jwfyce(8) * i + vrdcck.jwfyce(1)) % vrdcck.jwfyce(46);
                }
                else if (i >= vrdcck.jwfyce(16) && i <= vrdcck.jwfyce(57))
                {
                    e = b ^ c ^ d;
                    f = (vrdcck.jwfyce(6) * i + vrdcck.jwfyce(8)) % vrdcck.jwfyce(46);
                }
                else if (i >= vrdcck.jwfyce(14) && i <= vrdcck.jwfyce(501))
                {
                    e = c ^ (b | ~d);
                    f = vrdcck.jwfyce(43) * i % vrdcck.jwfyce(46);
                }

                // Rotates the registers: the old d moves to a, c to d, and b to c, while b takes b
                // plus the rotated sum.
                uint x = d;
                d = c;
                c = b;
                temp = a + e + roundConstants[i] + messageWords[f];
                // A left rotation built from a left shift and a right shift by the complementary
                // amount, both masked.
                temp =
                    (temp << (shifts[i] & vrdcck.jwfyce(657))) |
                    (temp >> (vrdcck.jwfyce(16) - shifts[i] & vrdcck.jwfyce(657)));
                b += temp;
                a = x;
            }

            //add hash result to digest
            digestA += a;
            digestB += b;
            digestC += c;
            digestD += d;
        }

        // updates the message data
        private void UpdateMessage(byte[] buffer, uint chunk)
        {
            // Turns the block index into a byte offset within the padded buffer.
            chunk = chunk << vrdcck.jwfyce(4);

            for (uint i = (uint)vrdcck.jwfyce(0); i < (uint)vrdcck.jwfyce(1056); i += (uint)vrdcck.jwfyce(7))
            {
                // The byte at chunk + i forms the unshifted low bits of each word, and three later
                // bytes are shifted in above it.
                messageWords[(int)i >> vrdcck.jwfyce(5)] =
                    ((uint)buffer[(int)chunk + ((int)i + vrdcck.jwfyce(6))] << vrdcck.jwfyce(124)) |
                    ((uint)buffer[(int)chunk + ((int)i + vrdcck.jwfyce(5))] << vrdcck.jwfyce(46)) |
                    ((uint)buffer[(int)chunk + ((int)i + vrdcck.jwfyce(1))] << vrdcck.jwfyce(18)) |
                    buffer[(int)(chunk + i)];
            }
        }

        // returns the padded message
        private byte[] PadMessage()
        {
            // Padding is worked out in bits, from the message length reduced modulo the block
            // size.
            int remainder = vrdcck.jwfyce(1061) - message.Length * vrdcck.jwfyce(18) % vrdcck.jwfyce(1062);
            // Adding the modulus before the second modulo keeps the result non-negative when
            // remainder is negative.
            uint padding = (uint)((remainder + vrdcck.jwfyce(1062)) % vrdcck.jwfyce(1062));
            // A zero padding is replaced by a full block, so the marker byte always has a slot.
            if (padding == 0)
            {
                padding = (uint)vrdcck.jwfyce(1062);
            }

            // Total size is the message bytes plus the padding bytes plus a fixed-size length
            // field.
            uint length = (uint)(message.Length + (long)(ulong)(padding / (uint)vrdcck.jwfyce(18)) + vrdcck.jwfyce(18));

            // length of the original message in bits
            ulong bitLength = (ulong)message.Length * (ulong)vrdcck.jwfyce(18);

            // message plus required padding
            byte[] result = new byte[(int)length];
            for (int i = vrdcck.jwfyce(0); i < message.Length; i += vrdcck.jwfyce(1))
            {
                result[i] = message[i];
            }

            // Append "1" bit to message
            result[message.Length] = (byte)(result[message.Length] | vrdcck.jwfyce(1063));

            // append length of message (before pre-processing), in bits, as 64-bit
            // little-endian integer to message
            for (int i = vrdcck.jwfyce(18); i > vrdcck.jwfyce(0); i -= vrdcck.jwfyce(1))
            {
                // Writes the bit length byte by byte into the final slots, shifting by a growing
                // amount and masking each result to one byte.
                result[(long)(ulong)length - i] =
                    (byte)((long)(bitLength >> ((vrdcck.jwfyce(18) - i) * vrdcck.jwfyce(18) & vrdcck.jwfyce(501))) &
                           vrdcck.jwfyce(677));
            }

            return result;
        }
    }

    /// <summary>
    /// Every field is readonly and set in the constructor, so an instance is a fixed snapshot of
    /// the source.
    /// </summary>
    internal class vrdbzq : vrdcao
    {
        private readonly Assembly assembly;
        private readonly DateTime timestamp;
        /// <summary>
        /// Not taken from the source; upobew returns this fixed string instead.
        /// </summary>
        private readonly string fixedText = vrdccj.jwfycb(24407);
        private readonly string primaryText;
        private readonly string secondText;
        private readonly string thirdText;
        private readonly string fourthText;
        private readonly string fifthText;
        public Assembly upobeu
        {
            get
            {
                return assembly;
            }
        }
        public DateTime upobev
        {
            get
            {
                return timestamp;
            }
        }
        public string upobew
        {
            get
            {
                return fixedText;
            }
        }
        public string rovmjh
        {
            get
            {
                return primaryText;
            }
        }
        public string upobex
        {
            get
            {
                return secondText;
            }
        }
        public string upobey
        {
            get
            {
                return thirdText;
            }
        }
        public string upobez
        {
            get
            {
                return fourthText;
            }
        }
        public string upobfa
        {
            get
            {
                return fifthText;
            }
        }

        /// <summary>
        /// The source's upobew goes into primaryText and is exposed as rovmjh, so upobew does not
        /// round-trip. The other properties copy across under the same names.
        /// </summary>
        public vrdbzq(vrdcao source)
        {
            assembly = source.upobeu;
            fourthText = source.upobez;
            primaryText = source.upobew;
            secondText = source.upobex;
            timestamp = source.upobev;
            fifthText = source.upobfa;
            thirdText = source.upobey;
        }
    }
}
