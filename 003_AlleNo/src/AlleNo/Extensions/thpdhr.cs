/*
 * Computes a fixed-size digest of a byte array, or of a string's UTF-8 bytes, by running a
 * block-based compression over padded input. kwtvxk stores the input, and Pad appends a marker
 * byte, zero fill and a trailing length field. Each block is then unpacked into blockWords by
 * LoadBlock and mixed into the four state words by ProcessBlock. The state words carry over from
 * block to block and are restored at the end of each call, so every call starts from the same
 * starting state. Because input and state live in fields, one instance must not hash on two
 * threads at once.
 */
using System;
using System.Text;


namespace AlleNo.Extensions
{
    internal sealed class thpdhr
    {
        /// <summary>
        /// Per-step additive constants indexed by the step counter in ProcessBlock, so it needs an
        /// entry for every step that loop runs.
        /// </summary>
        private readonly uint[] roundConstants;
        /// <summary>
        /// Per-step shift counts for the rotation in ProcessBlock, indexed the same way as
        /// roundConstants.
        /// </summary>
        private readonly int[] shiftAmounts;
        /// <summary>
        /// Chaining words: each processed block adds its result into them, and kwtvxk reads them
        /// out as the digest.
        /// </summary>
        private uint stateA;
        private uint stateB;
        private uint stateC;
        private uint stateD;
        /// <summary>
        /// Words unpacked from the current block by LoadBlock and read in a step-dependent order by
        /// ProcessBlock.
        /// </summary>
        private readonly uint[] blockWords;
        /// <summary>
        /// Input of the call in progress, read by Pad.
        /// </summary>
        private byte[] input;

        /// <summary>
        /// A null string throws from Encoding.UTF8.GetBytes before any hashing starts.
        /// </summary>
        public byte[] kwtvxj(string text)
        {
            return this.kwtvxk(Encoding.UTF8.GetBytes(text));
        }

        public byte[] kwtvxk(byte[] data)
        {
            this.input = data;
            // Saves the starting state for restoring at the end; without that, a second call would
            // continue from the first call's final state and give a different digest for the same
            // input.
            uint startA = this.stateA, startB = this.stateB, startC = this.stateC, startD = this.stateD;
            byte[] padded = this.Pad();
            // Converts the padded byte length into a word count, which the loop then divides into
            // whole blocks.
            uint wordCount = (uint)(padded.Length * thpdkw.nixbtq(18)) / (uint)thpdkw.nixbtq(16);
            for (uint block = (uint)thpdkw.nixbtq(0); block < wordCount / (uint)thpdkw.nixbtq(46); block += (uint)thpdkw.nixbtq(1))
            {
                this.LoadBlock(padded, block);
                this.ProcessBlock();
            }
            // Each state word is written into its own slice of the digest through BitConverter, so
            // the byte order follows the platform's endianness.
            byte[] digest = new byte[thpdkw.nixbtq(46)];
            Array.Copy(BitConverter.GetBytes(this.stateA), thpdkw.nixbtq(0), digest, thpdkw.nixbtq(0), thpdkw.nixbtq(7));
            Array.Copy(BitConverter.GetBytes(this.stateB), thpdkw.nixbtq(0), digest, thpdkw.nixbtq(7), thpdkw.nixbtq(7));
            Array.Copy(BitConverter.GetBytes(this.stateC), thpdkw.nixbtq(0), digest, thpdkw.nixbtq(18), thpdkw.nixbtq(7));
            Array.Copy(BitConverter.GetBytes(this.stateD), thpdkw.nixbtq(0), digest, thpdkw.nixbtq(44), thpdkw.nixbtq(7));
            this.stateA = startA; this.stateB = startB; this.stateC = startC; this.stateD = startD;
            return digest;
        }

        private void ProcessBlock()
        {
            // Works on local copies so that the state fields change only once, when the results
            // are added back after all steps.
            uint a = this.stateA;
            uint b = this.stateB;
            uint c = this.stateC;
            uint d = this.stateD;
            uint mix = (uint)thpdkw.nixbtq(0);
            int wordIndex = thpdkw.nixbtq(0);
            for (int i = thpdkw.nixbtq(0); i < thpdkw.nixbtq(12); i += thpdkw.nixbtq(1))
            {
                // The step counter selects one of four ranges, each with its own bitwise mix and
                // its own order of reading blockWords; a step in none of the ranges reuses the
                // previous mix and wordIndex.
                if (i >= thpdkw.nixbtq(0) && i <= thpdkw.nixbtq(43))
                {
                    // Bitwise choose: where b has a 1 the bit comes from c, otherwise from d; e.g.
                    // b=1010, c=1100, d=0011 gives 1000|0001 = 1001.
                    mix = ((b & c) | (~b & d));
                    wordIndex = i;
                }
                else if (i >= thpdkw.nixbtq(46) && i <= thpdkw.nixbtq(657))
                {
                    mix = ((b & d) | (c & ~d));
                    wordIndex = (thpdkw.nixbtq(8) * i + thpdkw.nixbtq(1)) % thpdkw.nixbtq(46);
                }
                else if (i >= thpdkw.nixbtq(16) && i <= thpdkw.nixbtq(57))
                {
                    // Parity of the three words; e.g. b=1010, c=1100, d=0011 gives 0110^0011 =
                    // 0101.
                    mix = (b ^ c ^ d);
                    wordIndex = (thpdkw.nixbtq(6) * i + thpdkw.nixbtq(8)) % thpdkw.nixbtq(46);
                }
                else if (i >= thpdkw.nixbtq(14) && i <= thpdkw.nixbtq(501))
                {
                    mix = (c ^ (b | ~d));
                    wordIndex = thpdkw.nixbtq(32) * i % thpdkw.nixbtq(46);
                }
                // The working words shift one place: d takes c, c takes b, a takes the old d, and
                // b gains the rotated sum, so each step feeds the next.
                uint previousD = d;
                d = c;
                c = b;
                uint sum = a + mix + this.roundConstants[i] + this.blockWords[wordIndex];
                // Joins a left shift by shiftAmounts[i] with a right shift by the complementary
                // count, both masked, so bits pushed out of one end come back at the other.
                sum = (sum << (this.shiftAmounts[i] & thpdkw.nixbtq(657))) | (sum >> ((thpdkw.nixbtq(16) - this.shiftAmounts[i]) & thpdkw.nixbtq(657)));
                b += sum;
                a = previousD;
            }
            // Adds rather than replaces, so each block's output depends on every earlier block.
            this.stateA += a;
            this.stateB += b;
            this.stateC += c;
            this.stateD += d;
        }

        private void LoadBlock(byte[] data, uint block)
        {
            // Turns the block number into the byte offset where that block starts in the padded
            // data.
            block <<= thpdkw.nixbtq(4);
            uint offset = (uint)thpdkw.nixbtq(0);
            while (offset < (uint)thpdkw.nixbtq(1056))
            {
                // Each pass packs four bytes into one word: the byte at block+offset goes in
                // unshifted as the low bits, the other three are shifted higher, and offset
                // shifted right gives the word's index.
                this.blockWords[(int)(offset >> thpdkw.nixbtq(5))] = ((uint)data[(int)block + ((int)offset + thpdkw.nixbtq(6))] << thpdkw.nixbtq(124) | (uint)data[(int)block + ((int)offset + thpdkw.nixbtq(5))] << thpdkw.nixbtq(46) | (uint)data[(int)block + ((int)offset + thpdkw.nixbtq(1))] << thpdkw.nixbtq(18) | data[(int)(block + offset)]);
                offset += (uint)thpdkw.nixbtq(7);
            }
        }

        private byte[] Pad()
        {
            // Works out how much padding brings the length, with the trailing length field, to a
            // block boundary; adding the modulus before the second % turns a negative remainder
            // into a non-negative count.
            int remainder = thpdkw.nixbtq(1061) - this.input.Length * thpdkw.nixbtq(18) % thpdkw.nixbtq(1062);
            uint paddingBits = (uint)((remainder + thpdkw.nixbtq(1062)) % thpdkw.nixbtq(1062));
            // A zero result is replaced by a full block of padding, so the padding is never empty.
            if (paddingBits == 0u)
            {
                paddingBits = (uint)thpdkw.nixbtq(1062);
            }
            // Input plus padding bytes plus the length field; new byte[] leaves the padding
            // zero-filled.
            uint totalLength = (uint)(this.input.Length + (long)(paddingBits / (uint)thpdkw.nixbtq(18)) + thpdkw.nixbtq(18));
            ulong bitLength = (ulong)this.input.Length * (ulong)thpdkw.nixbtq(18);
            byte[] result = new byte[(int)totalLength];
            for (int i = thpdkw.nixbtq(0); i < this.input.Length; i += thpdkw.nixbtq(1))
            {
                result[i] = this.input[i];
            }
            // Sets the marker bits in the first byte after the input.
            result[this.input.Length] |= (byte)thpdkw.nixbtq(1063);
            // Writes bitLength into the final bytes, one per pass: the first byte of the field
            // gets shift zero, the lowest bits, and each later byte the next shift, masked and
            // cast to byte.
            for (int i = thpdkw.nixbtq(18); i > thpdkw.nixbtq(0); i -= thpdkw.nixbtq(1))
            {
                result[(long)totalLength - i] = (byte)((long)(bitLength >> ((thpdkw.nixbtq(18) - i) * thpdkw.nixbtq(18) & thpdkw.nixbtq(501))) & thpdkw.nixbtq(677));
            }
            return result;
        }
    }
}
