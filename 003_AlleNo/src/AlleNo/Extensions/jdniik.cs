/*
 * Computes a 128-bit digest in the style of RFC 1321: the message is padded to whole blocks with
 * its bit length, then each block is loaded as words and mixed into four running state words. The
 * instance keeps its state in fields, and every call overwrites message, blockWords and the state
 * words. Calls on one instance must therefore not overlap. Each hash call resets the state to the
 * values captured on the first call, so repeated calls on one instance give independent digests
 * rather than chained ones.
 */
using System;
using System.Text;

namespace AlleNo.Extensions
{
    internal sealed class jdniik
    {
        //Stateful Storage
        private readonly uint[] roundConstants;
        private readonly int[] shiftAmounts;
        private uint stateA;
        private uint stateB;
        private uint stateC;
        private uint stateD;
        private uint initialA;
        private uint initialB;
        private uint initialC;
        private uint initialD;
        private bool initialCaptured;
        private readonly uint[] blockWords;
        private byte[] message;

        /// <summary>
        /// The string is encoded to UTF-8 before hashing, so the same text always gives the same
        /// bytes whatever the platform's default encoding.
        /// </summary>
        public byte[] ksxdeo(string input)
        {
            return ksxdep(Encoding.UTF8.GetBytes(input));
        }

        public byte[] ksxdep(byte[] input)
        {
            message = input;
            // The state values present at the first call are saved once as the starting point.
            // Later calls restore them, so earlier messages cannot leak into the next digest.
            if (!initialCaptured)
            {
                initialA = stateA; initialB = stateB; initialC = stateC; initialD = stateD;
                initialCaptured = true;
            }
            stateA = initialA; stateB = initialB; stateC = initialC; stateD = initialD;
            byte[] padded;
            uint wordCount, block;

            //Pre-Process, Padding via http://tools.ietf.org/html/rfc1321#section-3.1
            padded = PadMessage();
            // Turns the padded byte length into a count of words, and the loop below divides that
            // count into blocks so that every block is loaded and mixed in order.
            wordCount = unchecked((uint)(padded.Length * jdnilx.uuqnfg(28)) / unchecked((uint)jdnilx.uuqnfg(26)));
            for (block = unchecked((uint)jdnilx.uuqnfg(0)); block < wordCount / unchecked((uint)jdnilx.uuqnfg(55)); block += unchecked((uint)jdnilx.uuqnfg(1)))
            {
                LoadBlock(padded, block);
                ProcessBlock();
            }
            var hash = new byte[jdnilx.uuqnfg(55)];
            // BitConverter writes each state word in the platform's byte order, and the four words
            // are copied one after another into the digest.
            Array.Copy(BitConverter.GetBytes(stateA), jdnilx.uuqnfg(0), hash, jdnilx.uuqnfg(0), jdnilx.uuqnfg(7));
            Array.Copy(BitConverter.GetBytes(stateB), jdnilx.uuqnfg(0), hash, jdnilx.uuqnfg(7), jdnilx.uuqnfg(7));
            Array.Copy(BitConverter.GetBytes(stateC), jdnilx.uuqnfg(0), hash, jdnilx.uuqnfg(28), jdnilx.uuqnfg(7));
            Array.Copy(BitConverter.GetBytes(stateD), jdnilx.uuqnfg(0), hash, jdnilx.uuqnfg(20), jdnilx.uuqnfg(7));
            return hash;
        }

        /// <summary>
        /// The round function changes by round index, matching the four RFC 1321 functions: select,
        /// a second select, XOR of three words, and c ^ (b | ~d). Each step adds a round constant
        /// and one block word, rotates left by a shift taken from shiftAmounts, and moves the
        /// registers round. The sums after the loop add each block's result into the running state.
        /// </summary>
        private void ProcessBlock()
        {
            uint sum, a = stateA, b = stateB, c = stateC, d = stateD, f = unchecked((uint)jdnilx.uuqnfg(0)); int wordIndex = jdnilx.uuqnfg(0);
            for (int i = jdnilx.uuqnfg(0); i < jdnilx.uuqnfg(23); i += jdnilx.uuqnfg(1))
            {
                if (i >= jdnilx.uuqnfg(0) && i <= jdnilx.uuqnfg(54))
                {
                    f = (b & c) | (~b & d);
                    wordIndex = i;
                }
                else if (i >= jdnilx.uuqnfg(55) && i <= jdnilx.uuqnfg(655))
                {
                    f = (b & d) | (c & ~d);
                    wordIndex = ((jdnilx.uuqnfg(8) * i) + jdnilx.uuqnfg(1)) % jdnilx.uuqnfg(55);
                }
                else if (i >= jdnilx.uuqnfg(26) && i <= jdnilx.uuqnfg(49))
                {
                    f = b ^ c ^ d;
                    wordIndex = ((jdnilx.uuqnfg(6) * i) + jdnilx.uuqnfg(8)) % jdnilx.uuqnfg(55);
                }
                else if (i >= jdnilx.uuqnfg(24) && i <= jdnilx.uuqnfg(500))
                {
                    f = c ^ (b | ~d);
                    wordIndex = (jdnilx.uuqnfg(12) * i) % jdnilx.uuqnfg(55);
                }
                // previousD has to be kept because d is overwritten before its old value moves
                // into a.
                var previousD = d;
                d = c;
                c = b;
                sum = a + f + roundConstants[i] + blockWords[wordIndex];
                // Builds a left rotation from two shifts. The mask keeps both shift counts within
                // the 32-bit word.
                sum = sum << (shiftAmounts[i] & jdnilx.uuqnfg(655)) | sum >> (jdnilx.uuqnfg(26) - shiftAmounts[i] & jdnilx.uuqnfg(655));
                b += sum;
                a = previousD;
            }

            stateA += a; stateB += b; stateC += c; stateD += d;
        }

        private void LoadBlock(byte[] buffer, uint block)
        {
            // The block number is shifted to give the byte offset where this block starts in the
            // padded buffer.
            block = block << jdnilx.uuqnfg(4);

            for (var i = unchecked((uint)jdnilx.uuqnfg(0)); i < unchecked((uint)jdnilx.uuqnfg(1053)); i += unchecked((uint)jdnilx.uuqnfg(7)))
            {
                // Joins four consecutive bytes into one word with the lowest address as the least
                // significant byte, regardless of the platform's byte order.
                blockWords[i >> jdnilx.uuqnfg(5)] = unchecked((uint)(buffer[block + (i + jdnilx.uuqnfg(6))] << jdnilx.uuqnfg(127) | buffer[block + (i + jdnilx.uuqnfg(5))] << jdnilx.uuqnfg(55) | buffer[block + (i + jdnilx.uuqnfg(1))] << jdnilx.uuqnfg(28) | buffer[block + i]));
            }
        }

        private byte[] PadMessage()
        {
            // Works out how many bits are needed to reach the length position inside a block. The
            // modulo step below turns a negative remainder into a positive one.
            int padding = jdnilx.uuqnfg(1058) - message.Length * jdnilx.uuqnfg(28) % jdnilx.uuqnfg(1059);
            uint paddingBits = unchecked((uint)((padding + jdnilx.uuqnfg(1059)) % jdnilx.uuqnfg(1059)));
            // A zero result is replaced by a full block, so the marker byte and the length always
            // have room after the message.
            if (paddingBits == 0u)
            {
                paddingBits = unchecked((uint)jdnilx.uuqnfg(1059));
            }
            uint length = unchecked((uint)(message.Length + paddingBits / unchecked((uint)jdnilx.uuqnfg(28)) + jdnilx.uuqnfg(28)));

            var padded = new byte[length];
            ulong bitLength = unchecked((ulong)message.Length * (ulong)jdnilx.uuqnfg(28));
            for (int i = jdnilx.uuqnfg(0); i < message.Length; i += jdnilx.uuqnfg(1))
            {
                padded[i] = message[i];
            }
            // Sets the marker right after the last message byte; the bytes after it stay zero as
            // allocated.
            padded[message.Length] |= unchecked((byte)jdnilx.uuqnfg(1060));
            for (int i = jdnilx.uuqnfg(28); i > jdnilx.uuqnfg(0); i -= jdnilx.uuqnfg(1))
            {
                // Writes the message length in bits into the last bytes, lowest byte first, as RFC
                // 1321 requires.
                padded[length - i] = unchecked((byte)((long)(bitLength >> ((jdnilx.uuqnfg(28) - i) * jdnilx.uuqnfg(28) & jdnilx.uuqnfg(500))) & jdnilx.uuqnfg(675)));
            }
            return padded;
        }
    }
}
