/*
 * Computes a fixed-size byte digest of a string or byte array. hsqrln encodes a string as UTF-8
 * and hands it to hsqrlo. hsqrlo has PadMessage extend the input, then calls LoadBlock and
 * TransformBlock for each block, and finally copies the four state words into the result. The
 * methods pass data through instance fields (_message, _block and the state words), so two calls
 * on one instance must not overlap.
 */
using System;

using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Block-based digest holding four 32-bit state words; state is restored after each call on the
    /// same instance.
    /// </summary>
    internal sealed class aetyly
    {
        /// <summary>
        /// Additive constants indexed by the round counter in TransformBlock, so the array needs
        /// one entry for every round.
        /// </summary>
        private readonly uint[] _constants;
        /// <summary>
        /// Rotate amounts indexed by round; each entry is masked before it is used as a shift
        /// count.
        /// </summary>
        private readonly int[] _shifts;
        private uint _stateA, _stateB, _stateC, _stateD;
        /// <summary>
        /// Words of the current block, filled by LoadBlock and read by TransformBlock at wordIndex.
        /// </summary>
        private readonly uint[] _block;

        /// <summary>
        /// Input of the current hsqrlo call, set before PadMessage reads it.
        /// </summary>
        private byte[] _message;

        public byte[] hsqrln(string text) => hsqrlo(System.Text.Encoding.UTF8.GetBytes(text));
        public byte[] hsqrlo(byte[] data)
        {
            _message = data;
            uint startA = _stateA, startB = _stateB, startC = _stateC, startD = _stateD;
            var padded = PadMessage();
            // Turns the padded byte length into a word count; the loop bound then divides it by
            // the number of words per block, so trailing words that do not fill a whole block are
            // not processed.
            var wordCount = (uint)(padded.Length * aetypt.alufbp(32)) / (uint)aetypt.alufbp(30);
            for (var blockIndex = (uint)aetypt.alufbp(0); blockIndex < wordCount / (uint)aetypt.alufbp(60); blockIndex += (uint)aetypt.alufbp(1))
            {
                LoadBlock(padded, blockIndex);
                TransformBlock();
            }
            var result = new byte[aetypt.alufbp(60)];
            // Each state word's bytes are copied to its own offset in result, with counts and
            // offsets taken from aetypt.alufbp.
            System.Array.Copy(BitConverter.GetBytes(_stateA), aetypt.alufbp(0), result, aetypt.alufbp(0), aetypt.alufbp(7));
            System.Array.Copy(BitConverter.GetBytes(_stateB), aetypt.alufbp(0), result, aetypt.alufbp(7), aetypt.alufbp(7));
            System.Array.Copy(BitConverter.GetBytes(_stateC), aetypt.alufbp(0), result, aetypt.alufbp(32), aetypt.alufbp(7));
            System.Array.Copy(BitConverter.GetBytes(_stateD), aetypt.alufbp(0), result, aetypt.alufbp(25), aetypt.alufbp(7));
            _stateA = startA; _stateB = startB; _stateC = startC; _stateD = startD;
            return result;
        }
        private void TransformBlock()
        {
            var a = _stateA;
            var b = _stateB;
            var c = _stateC;
            var d = _stateD;
            var mixed = (uint)aetypt.alufbp(0);
            var wordIndex = aetypt.alufbp(0);

            for (var round = aetypt.alufbp(0); round < aetypt.alufbp(16); round += aetypt.alufbp(1))
            {
                // The round number picks a mixing function and a schedule for which block word to
                // add. The ranges are tested in order and the first match wins, so overlapping
                // later ranges only apply to rounds the earlier ones miss.
                if (round >= aetypt.alufbp(0) && round <= aetypt.alufbp(59))
                {
                    mixed = b & c | ~b & d;
                    wordIndex = round;
                }
                else if (round >= aetypt.alufbp(60) && round <= aetypt.alufbp(658))
                {
                    mixed = b & d | c & ~d;
                    // The schedule reads block words in a permuted order, reduced by modulo so
                    // wordIndex stays inside the block.
                    wordIndex = (aetypt.alufbp(8) * round + aetypt.alufbp(1)) % aetypt.alufbp(60);
                }
                else if (round >= aetypt.alufbp(30) && round <= aetypt.alufbp(55))
                {
                    mixed = b ^ c ^ d;
                    wordIndex = (aetypt.alufbp(6) * round + aetypt.alufbp(8)) % aetypt.alufbp(60);
                }
                else if (round >= aetypt.alufbp(28) && round <= aetypt.alufbp(503))
                {
                    mixed = c ^ (b | ~d);
                    wordIndex = aetypt.alufbp(17) * round % aetypt.alufbp(60);
                }

                // Each round shifts the state words by one position: d takes c, c takes b, b gains
                // the rotated sum, and a takes the old d.
                var previousD = d;
                var rotated = a + mixed + _constants[round] + _block[wordIndex];
                // A left rotation built from a left shift and a right shift. Masking keeps both
                // shift counts in range.
                rotated = rotated << (_shifts[round] & aetypt.alufbp(658)) | rotated >> (aetypt.alufbp(30) - _shifts[round] & aetypt.alufbp(658));
                d = c;
                c = b;
                b += rotated;
                a = previousD;
            }
            // The block result is added to the state rather than assigned, so every block builds
            // on all earlier ones.
            _stateA += a;
            _stateB += b;
            _stateC += c;
            _stateD += d;
        }
        private void LoadBlock(byte[] data, uint blockIndex)
        {
            var offset = blockIndex << aetypt.alufbp(4);
            for (var index = (uint)aetypt.alufbp(0); index < (uint)aetypt.alufbp(13); index += (uint)aetypt.alufbp(7))
            {
                // Combines four bytes into one word; the byte at offset plus index is left
                // unshifted and lands in the low bits.
                _block[(int)(index >> aetypt.alufbp(5))] = (uint)data[(int)offset + ((int)index + aetypt.alufbp(6))] << aetypt.alufbp(130) | (uint)data[(int)offset + ((int)index + aetypt.alufbp(5))] << aetypt.alufbp(60) | (uint)data[(int)offset + ((int)index + aetypt.alufbp(1))] << aetypt.alufbp(32) | data[(int)(offset + index)];
            }
        }
        private byte[] PadMessage()
        {
            // Works out how many bits are missing to reach the target remainder of the bit length,
            // modulo the block size in bits.
            int remainder = aetypt.alufbp(1059) - _message.Length * aetypt.alufbp(32) % aetypt.alufbp(1060);

            var paddingBits = (uint)((remainder + aetypt.alufbp(1060)) % aetypt.alufbp(1060));
            // A padding count of zero is replaced by one full step.
            if (paddingBits == 0u)
                paddingBits = (uint)aetypt.alufbp(1060);
            var totalLength = (uint)(_message.Length + paddingBits / (uint)aetypt.alufbp(32) + aetypt.alufbp(32));
            var padded = new byte[totalLength];
            for (var index = aetypt.alufbp(0); index < _message.Length; index += aetypt.alufbp(1))
                padded[index] = _message[index];
            // Sets a marker bit in the first byte after the copied message.
            padded[_message.Length] |= (byte)aetypt.alufbp(1061);
            ulong bitLength = (ulong)_message.Length * (ulong)aetypt.alufbp(32);

            // Writes the message bit length into the trailing bytes, giving each byte one slice of
            // bitLength selected by a shift that depends on its position from the end.
            for (var index = aetypt.alufbp(32); index > aetypt.alufbp(0); index -= aetypt.alufbp(1))
                padded[totalLength - index] = (byte)((bitLength >> ((aetypt.alufbp(32) - index) * aetypt.alufbp(32) & aetypt.alufbp(503))) & (ulong)aetypt.alufbp(678));
            return padded;
        }
    }
}
