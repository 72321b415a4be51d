/*
 * Computes a fixed-length byte digest in the style of MD5. The input is padded with a marker byte
 * and a trailing length field, split into blocks, and each block is loaded into a word array and
 * run through round functions that update four 32-bit state words. The state is then written byte
 * by byte into the digest. ubeady saves the state at the start and restores it at the end, so one
 * instance gives the same digest for the same input on every call. Because input and words are
 * instance fields shared between calls, one call must finish before another starts on the same
 * instance.
 */
using System;
using System.Text;

namespace AlleNo.Extensions
{
    internal sealed class imbfnr
    {
        /// <summary>
        /// Additive constant for each round, indexed by the round counter g.
        /// </summary>
        private readonly uint[] constants;
        /// <summary>
        /// Rotation amount for each round, also indexed by g.
        /// </summary>
        private readonly int[] shifts;
        /// <summary>
        /// Running chaining values, reset to their saved starting values after every digest.
        /// </summary>
        private uint stateA, stateB, stateC, stateD;
        private readonly uint[] words;
        /// <summary>
        /// Set by ubeady and read by Pad and tewaliLengthBits, so it must be assigned before
        /// padding.
        /// </summary>
        private byte[] input;
        public byte[] ubeadx(string text)
        {
            // The text is encoded as UTF-8, so a non-ASCII character contributes more than one
            // byte.
            return ubeady(Encoding.UTF8.GetBytes(text));
        }

        public byte[] ubeady(byte[] data)
        {
            byte[] padded;
            uint wordCount;
            uint block;
            input = data;
            // This snapshot is what makes the instance reusable. Without the restore below, a
            // second call would start from the previous digest's state.
            var startA = stateA;
            var startB = stateB;
            var startC = stateC;
            var startD = stateD;
            padded = Pad();
            // The word count is scaled from the padded byte length, and the loop turns it into a
            // number of blocks.
            wordCount = (uint)(padded.Length * imbfrd.jichoq(28)) / (uint)imbfrd.jichoq(26);
            for (block = (uint)imbfrd.jichoq(0); block < wordCount / (uint)imbfrd.jichoq(56); block += (uint)imbfrd.jichoq(1))
            {
                LoadBlock(padded, block);
                ProcessBlock();
            }

            var digest = new byte[imbfrd.jichoq(56)];
            // BitConverter.GetBytes follows machine byte order (BitConverter.IsLittleEndian), so
            // the digest bytes depend on the platform's endianness.
            Array.Copy(BitConverter.GetBytes(stateA), imbfrd.jichoq(0), digest, imbfrd.jichoq(0), imbfrd.jichoq(7));
            Array.Copy(BitConverter.GetBytes(stateB), imbfrd.jichoq(0), digest, imbfrd.jichoq(7), imbfrd.jichoq(7));
            Array.Copy(BitConverter.GetBytes(stateC), imbfrd.jichoq(0), digest, imbfrd.jichoq(28), imbfrd.jichoq(7));
            Array.Copy(BitConverter.GetBytes(stateD), imbfrd.jichoq(0), digest, imbfrd.jichoq(20), imbfrd.jichoq(7));
            stateA = startA;
            stateB = startB;
            stateC = startC;
            stateD = startD;
            return digest;
        }

        private void ProcessBlock()
        {
            var x = default(uint);
            var a = stateA;
            var b = stateB;
            var c = stateC;
            var d = stateD;
            var e = (uint)imbfrd.jichoq(0);
            var f = imbfrd.jichoq(0);
            for (var g = imbfrd.jichoq(0); g < imbfrd.jichoq(23); g += imbfrd.jichoq(1))
            {
                if (g >= imbfrd.jichoq(0) && g <= imbfrd.jichoq(55))
                {
                    // The four branches use (b&c)|(~b&d), (b&d)|(c&~d), b^c^d and c^(b|~d), the
                    // auxiliary functions MD5 uses. Each branch also picks which message word
                    // index f the round reads.
                    e = (b & c) | (~b & d);
                    f = g;
                }
                else
                {
                    if (g >= imbfrd.jichoq(56) && g <= imbfrd.jichoq(656))
                    {
                        e = (b & d) | (c & ~d);
                        f = (imbfrd.jichoq(8) * g + imbfrd.jichoq(1)) % imbfrd.jichoq(56);
                    }
                    else
                    {
                        if (g >= imbfrd.jichoq(26) && g <= imbfrd.jichoq(50))
                        {
                            e = b ^ c ^ d;
                            f = (imbfrd.jichoq(6) * g + imbfrd.jichoq(8)) % imbfrd.jichoq(56);
                        }
                        else if (g >= imbfrd.jichoq(24) && g <= imbfrd.jichoq(501))
                        {
                            e = c ^ (b | ~d);
                            f = (imbfrd.jichoq(12) * g) % imbfrd.jichoq(56);
                        }
                    }
                }

                // The registers rotate: d takes c, c takes b, and a takes the old d. Only b
                // receives the new mixed value.
                x = d;
                d = c;
                c = b;
                var sum = a + e + constants[g] + words[f];
                // This rotates the 32-bit sum left by shifts[g], built by ORing a left shift with
                // a right shift.
                sum = (sum << (shifts[g] & imbfrd.jichoq(656))) | (sum >> ((imbfrd.jichoq(26) - shifts[g]) & imbfrd.jichoq(656)));
                b += sum;
                a = x;
            }

            // Adding the round output back into the state chains each block onto the result of the
            // ones before it.
            stateA += a;
            stateB += b;
            stateC += c;
            stateD += d;
        }

        private void LoadBlock(byte[] buffer, uint block)
        {
            // The block number is shifted to turn it into a byte offset into buffer.
            block <<= imbfrd.jichoq(4);
            var i = (uint)imbfrd.jichoq(0);
            while (i < (uint)imbfrd.jichoq(1053))
            {
                // Four bytes near the current offset are shifted into separate positions and ORed
                // into one word. The byte counter is shifted down to give the word slot.
                words[(int)i >> imbfrd.jichoq(5)] = ((uint)buffer[(int)block + ((int)i + imbfrd.jichoq(6))] << imbfrd.jichoq(128)) | ((uint)buffer[(int)block + ((int)i + imbfrd.jichoq(5))] << imbfrd.jichoq(56)) | ((uint)buffer[(int)block + ((int)i + imbfrd.jichoq(1))] << imbfrd.jichoq(28)) | buffer[(int)(block + i)];
                i += (uint)imbfrd.jichoq(7);
            }
        }

        private byte[] Pad()
        {
            // The padding amount is derived from the input's scaled length and a modulus. A zero
            // result is replaced by the full modulus, so padding is never empty and there is
            // always room for the marker byte.
            var e = imbfrd.jichoq(1058) - tewaliLengthBits() % imbfrd.jichoq(1059);
            var a = (uint)((e + imbfrd.jichoq(1059)) % imbfrd.jichoq(1059));
            if (a == 0)
            {
                a = (uint)imbfrd.jichoq(1059);
            }

            // The total buffer size is the input plus the padding bytes plus a fixed number of
            // trailing length-field bytes.
            var d = (uint)(input.Length + (long)(a / (uint)imbfrd.jichoq(28)) + imbfrd.jichoq(28));
            // The same scaled length as tewaliLengthBits, but computed in ulong so a large input
            // cannot overflow int.
            var c = (ulong)input.Length * (ulong)imbfrd.jichoq(28);
            var b = new byte[(int)d];
            for (var f = imbfrd.jichoq(0); f < input.Length; f += imbfrd.jichoq(1))
            {
                b[f] = input[f];
            }

            // The marker is ORed into the first byte after the copied input. That byte is still
            // zero in the new array.
            ref byte marker = ref b[input.Length];
            marker = (byte)(marker | imbfrd.jichoq(1060));
            // The length value c is written into the last bytes of the buffer, one byte per
            // iteration, by shifting c and masking.
            for (var g = imbfrd.jichoq(28); g > imbfrd.jichoq(0); g -= imbfrd.jichoq(1))
            {
                b[(long)d - g] =
                    (byte)((long)(c >> ((imbfrd.jichoq(28) - g) * imbfrd.jichoq(28) & imbfrd.jichoq(501))) & imbfrd.jichoq(676));
            }

            return b;
        }

        private int tewaliLengthBits()
        {
            return input.Length * imbfrd.jichoq(28);
        }
    }
}
