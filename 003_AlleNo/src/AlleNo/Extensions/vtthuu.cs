/*
 * Computes an MD5 digest of a byte array or of a string's UTF-8 bytes. entcle resets the chaining
 * words and pads the input. For each 64-byte block, LoadBlock fills blockWords and TransformBlock
 * mixes that block into the chaining words. The four words are then written out as 16 bytes. All
 * working state lives in fields, so calls on one instance must not overlap.
 */
namespace AlleNo.Extensions
{
    /// A simple implementation of the MD5 hash algorithm
    internal sealed class vtthuu
    {
        /// <summary>
        /// Additive constant for each of the 64 steps, indexed by step number.
        /// </summary>
        private readonly uint[] roundConstants =
        {
            0xD76AA478, 0xE8C7B756, 0x242070DB, 0xC1BDCEEE,
            0xF57C0FAF, 0x4787C62A, 0xA8304613, 0xFD469501,
            0x698098D8, 0x8B44F7AF, 0xFFFF5BB1, 0x895CD7BE,
            0x6B901122, 0xFD987193, 0xA679438E, 0x49B40821,
            0xF61E2562, 0xC040B340, 0x265E5A51, 0xE9B6C7AA,
            0xD62F105D, 0x02441453, 0xD8A1E681, 0xE7D3FBC8,
            0x21E1CDE6, 0xC33707D6, 0xF4D50D87, 0x455A14ED,
            0xA9E3E905, 0xFCEFA3F8, 0x676F02D9, 0x8D2A4C8A,
            0xFFFA3942, 0x8771F681, 0x6D9D6122, 0xFDE5380C,
            0xA4BEEA44, 0x4BDECFA9, 0xF6BB4B60, 0xBEBFBC70,
            0x289B7EC6, 0xEAA127FA, 0xD4EF3085, 0x04881D05,
            0xD9D4D039, 0xE6DB99E5, 0x1FA27CF8, 0xC4AC5665,
            0xF4292244, 0x432AFF97, 0xAB9423A7, 0xFC93A039,
            0x655B59C3, 0x8F0CCC92, 0xFFEFF47D, 0x85845DD1,
            0x6FA87E4F, 0xFE2CE6E0, 0xA3014314, 0x4E0811A1,
            0xF7537E82, 0xBD3AF235, 0x2AD7D2BB, 0xEB86D391
        };

        /// <summary>
        /// Left-rotation count for each step; for example, step 17 rotates by 9.
        /// </summary>
        private readonly int[] shiftAmounts =
        {
            7, 12, 17, 22, 7, 12, 17, 22, 7, 12, 17, 22, 7, 12, 17, 22,
            5, 9, 14, 20, 5, 9, 14, 20, 5, 9, 14, 20, 5, 9, 14, 20,
            4, 11, 16, 23, 4, 11, 16, 23, 4, 11, 16, 23, 4, 11, 16, 23,
            6, 10, 15, 21, 6, 10, 15, 21, 6, 10, 15, 21, 6, 10, 15, 21
        };

        private uint stateA;
        private uint stateB;
        private uint stateC;
        private uint stateD;
        /// <summary>
        /// The current block as 16 words, written by LoadBlock and read by TransformBlock.
        /// </summary>
        private readonly uint[] blockWords = new uint[16];

        private byte[] message;

        public byte[] entcld(string text)
        {
            return entcle(System.Text.Encoding.UTF8.GetBytes(text));
        }

        public byte[] entcle(byte[] data)
        {
            message = data;
            // Resetting the chaining words here lets one instance hash several inputs in turn.
            stateA = 0x67452301;
            stateB = 0xEFCDAB89;
            stateC = 0x98BADCFE;
            stateD = 0x10325476;

            var padded = PadMessage();
            // Padded bytes divided by 4 gives words, and words divided by 16 gives blocks: 128
            // bytes give 32 words, which is 2 blocks.
            var wordCount = (uint)padded.Length * 8 / 32;
            uint j = 0;
            for (; j < wordCount / 16; ++j)
            {
                LoadBlock(padded, j);
                TransformBlock();
            }

            var digest = new byte[16];
            // The digest is A, B, C, D in that order, each written in BitConverter's byte order.
            System.Array.Copy(System.BitConverter.GetBytes(stateA), 0, digest, 0, 4);
            System.Array.Copy(System.BitConverter.GetBytes(stateB), 0, digest, 4, 4);
            System.Array.Copy(System.BitConverter.GetBytes(stateC), 0, digest, 8, 4);
            System.Array.Copy(System.BitConverter.GetBytes(stateD), 0, digest, 12, 4);
            return digest;
        }

        private void TransformBlock()
        {
            uint f;

            var a = stateA;
            var b = stateB;
            var c = stateC;
            var d = stateD;
            uint g = 0;
            var k = 0;
            for (var i = 0; i < 64; ++i)
            {
                // k picks which block word the step reads: step 17 reads (5*17+1)%16 = 6, and step
                // 50 reads 350%16 = 14.
                if (i >= 0 && i <= 15)
                {
                    g = (b & c) | (~b & d);
                    k = i;
                }
                else if (i >= 16 && i <= 31)
                {
                    g = (b & d) | (c & ~d);
                    k = (5 * i + 1) % 16;
                }
                else if (i >= 32 && i <= 47)
                {
                    g = b ^ c ^ d;
                    k = (3 * i + 5) % 16;
                }
                else if (i >= 48 && i <= 63)
                {
                    g = c ^ (b | ~d);
                    k = (7 * i) % 16;
                }

                // The working words move one place: a takes d, d takes c, c takes b, and b gains
                // the sum rotated left by the step's count.
                var x = d;
                f = a + g + roundConstants[i] + blockWords[k];
                d = c;
                c = b;
                f = (f << (shiftAmounts[i] & 0x1F)) | (f >> ((32 - shiftAmounts[i]) & 0x1F));
                b += f;
                a = x;
            }

            // Adding the results into the chaining words carries every earlier block into the next
            // one.
            stateA += a;
            stateB += b;
            stateC += c;
            stateD += d;
        }

        private void LoadBlock(byte[] data, uint blockIndex)
        {
            blockIndex = blockIndex << 6;
            uint i = 0;
            while (i < 64)
            {
                // Each word is built from four bytes, low byte first, so the bytes 01 02 03 04
                // become 0x04030201.
                blockWords[i >> 2] = ((uint)data[blockIndex + i + 3] << 24) | ((uint)data[blockIndex + i + 2] << 16) |
                                     ((uint)data[blockIndex + i + 1] << 8) | data[blockIndex + i];
                i += 4;
            }
        }

        private byte[] PadMessage()
        {
            int index;
            ulong bitLength;

            // Padding brings the bit length to 448 mod 512 and is at least 8 bits: 55 bytes get 8
            // bits (64 bytes in total), and 56 bytes get 512 bits (128 bytes in total).
            var remainder = (448 - (message.Length * 8) % 512);
            var paddingBits = (uint)(((remainder + 512) % 512));
            if (paddingBits == 0)
            {
                paddingBits = 512;
            }

            var totalLength = (uint)(message.Length + (paddingBits / 8) + 8);
            var padded = new byte[totalLength];
            for (index = 0; index < message.Length; ++index)
            {
                padded[index] = message[index];
            }

            // At least one padding byte always exists, so this index is in range; its top bit
            // marks where the message ends.
            padded[message.Length] |= 128;
            bitLength = (ulong)message.Length * 8;
            // The bit length is stored low byte first in the last 8 bytes.
            for (var byteIndex = 8; byteIndex > 0; --byteIndex)
            {
                padded[(ulong)(totalLength - byteIndex)] = (byte)((bitLength >> (((8 - byteIndex) * 8) & 0x3F)) & 255);
            }

            return padded;
        }
    }
}
