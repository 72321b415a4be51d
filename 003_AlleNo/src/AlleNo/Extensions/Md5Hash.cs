using System;
using System.Linq;
using System.Text;

namespace AlleNo.Extensions
{
    // Calculates the MD5 hash of a byte array
    internal sealed class Md5Hash
    {
        // Constants and variables
        private readonly uint[] sineConstants;     // Constants floor(2^32 * abs(sin(i + 1)))
        private readonly int[] shiftAmounts;      // Values of left shifts to perform
        private uint stateA, stateB, stateC, stateD;    // Current state
        private readonly uint[] blockWords;    // For scratchwork
        private byte[] input;   // A copy of the input plus appended bytes

        // Returns the hash of the given string encoded in UTF-8.
        public byte[] ComputeHash(string text)
        {
            return ComputeHash(Encoding.UTF8.GetBytes(text));
        }

        // Returns the hash of the given byte array.
        public byte[] ComputeHash(byte[] data)
        {
            // The field keeps the caller's array; the shown code only reads it, so the input bytes
            // are never changed.
            input = data;
            uint startA = stateA, startB = stateB, startC = stateC, startD = stateD;

            // Initialization
            byte[] message = PadMessage();
            // Padding always makes the length a multiple of 64 bytes, so the block count is exact;
            // e.g. 3 input bytes pad to 64 bytes, giving one block.
            uint nblocks = (uint)message.Length * 8U / 512;

            for (uint blockindex = 0U; blockindex < nblocks; blockindex++)
            {
                LoadBlock(message, blockindex);
                ProcessBlock();
            }

            // Collect the 128 bits of the state and put into result array
            byte[] result = new byte[16];
            // BitConverter uses the machine's byte order, so the digest comes out as little-endian
            // words only on little-endian hardware.
            Array.Copy(BitConverter.GetBytes(stateA), 0, result, 0, 4);
            Array.Copy(BitConverter.GetBytes(stateB), 0, result, 4, 4);
            Array.Copy(BitConverter.GetBytes(stateC), 0, result, 8, 4);
            Array.Copy(BitConverter.GetBytes(stateD), 0, result, 12, 4);
            stateA = startA; stateB = startB; stateC = startC; stateD = startD;

            return result;
        }

        // Implementation of a hash algorithm adapted from Wikipedia:
        // http://en.wikipedia.org/wiki/MD5
        private void ProcessBlock()
        {
            // Adapted from pseudocode in Wikipedia: http://en.wikipedia.org/wiki/MD5
            // Operators: + means unsigned 32-bit integer addition, ~ means bitwise NOT
            uint nextstate = 0U;
            uint a = stateA, b = stateB, c = stateC, d = stateD;
            uint F_BCD = 0U;
            int g = 0;

            for (int i = 0; i < 64; i++)
            {
                if (i >= 0 && i <= 15)
                {
                    F_BCD = (b & c) | (~b & d);
                    g = i;
                }
                else if (i >= 16 && i <= 31)
                {
                    F_BCD = (b & d) | (c & ~d);
                    g = (5 * i + 1) % 16;
                }
                else if (i >= 32 && i <= 47)
                {
                    F_BCD = b ^ c ^ d;
                    g = (3 * i + 5) % 16;
                }
                else if (i >= 48 && i <= 63)
                {
                    F_BCD = c ^ (b | ~d);
                    g = 7 * i % 16;
                }

                // The state shifts one place per round: the old d becomes the new a, c moves to d
                // and b to c.
                uint oldD = d;
                d = c;
                c = b;

                // Rotate left: b <<< s[i]
                nextstate = a + F_BCD + sineConstants[i] + blockWords[g];
                // The shift amounts lie between 1 and 31, so the right shift by 32 minus s is
                // always valid.
                nextstate = (nextstate << shiftAmounts[i]) | (nextstate >> (32 - shiftAmounts[i]));
                b += nextstate;

                a = oldD;
            }

            // Adding the round results back onto the running state chains this block onto all
            // earlier ones.
            stateA += a;
            stateB += b;
            stateC += c;
            stateD += d;
        }

        private void LoadBlock(byte[] message, uint blockIndex)
        {
            // Each block is 64 bytes, so shifting by 6 turns the block index into a byte offset.
            blockIndex <<= 6;

            // Load the current 512-bit block into scratchwork array M[]
            for (uint i = 0U; i < 64U; i += 4)
            {
                // Each word is read little-endian, so the lowest byte lands in the lowest 8 bits.
                blockWords[i >> 2] =
                (
                    ((uint)message[(int)blockIndex + (int)i + 3] << 24) |
                    ((uint)message[(int)blockIndex + (int)i + 2] << 16) |
                    ((uint)message[(int)blockIndex + (int)i + 1] << 8) |
                    message[blockIndex + i]
                );
            }
        }

        private byte[] PadMessage()
        {
            // Pad to 448 bits mod 512
            byte[] message;
            ulong mlength;

            // For 3 input bytes this gives 424 pad bits, or 53 bytes; adding the 3 data bytes and
            // the 8 length bytes makes 64.
            int numpadbytes = 448 - input.Length * 8 % 512;
            uint remainder = (uint)((numpadbytes + 512) % 512);
            // When the length already sits at 448 bits mod 512, a full 512-bit block of padding is
            // added, since at least the 0x80 byte must fit.
            if (remainder == 0)
                remainder = 512;
            // The narrowing cast to uint holds only for inputs far smaller than 4 GB.
            uint newLength = (uint)(input.Length + remainder / 8 + 8);

            // Copy message
            mlength = (ulong)input.Length * 8;
            message = new byte[newLength];
            for (int i = 0; i < input.Length; i++)
                message[i] = input[i];

            // Append "1" bit to message
            message[input.Length] |= 0x80;

            // Append length of message (before pre-processing), in bits, as 64-bit little-endian integer
            for (int i = 8; i > 0; i--)
                message[newLength - i] = (byte)((mlength >> ((8 - i) * 8)) & 0xFF);
            return message; // The input bytes are unmodified
        }
    }
}
