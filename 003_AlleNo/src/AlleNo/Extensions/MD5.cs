/*
 * Computes an MD5-style digest. AppendPadding extends the input with a marker byte, zeros and its
 * bit length; CopyBlockToArray loads each block into _m; and CalCurrentHash mixes that block into
 * the chaining words _a0 to _d0, which ComputeHash then writes out as the digest. All working
 * state is held in instance fields, so each call replaces the data of the previous one.
 */
using System;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Provides MD5 cryptographic hashing functionality.
    /// </summary>
    internal sealed class MD5
    {
        /// <summary>
        /// _k holds one additive constant per step and _s one rotate amount per step, both indexed
        /// by the step number in CalCurrentHash.
        /// </summary>
        private readonly uint[] _k;
        private readonly int[] _s;
        private uint _a0;
        private uint _b0;
        private uint _c0;
        private uint _d0;
        private uint _a0Start;
        private uint _b0Start;
        private uint _c0Start;
        private uint _d0Start;
        private bool _startSaved;
        private readonly uint[] _m;
        private byte[] _data;

        public byte[] ComputeHash(string text)
        {
            return ComputeHash(Encoding.UTF8.GetBytes(text));
        }

        public byte[] ComputeHash(byte[] data)
        {
            _data = data;
            // The chaining words are saved on the first call and restored on every later call, so
            // each hash starts from the same state instead of continuing from the last result.
            if (!_startSaved)
            {
                _a0Start = _a0;
                _b0Start = _b0;
                _c0Start = _c0;
                _d0Start = _d0;
                _startSaved = true;
            }
            else
            {
                _a0 = _a0Start;
                _b0 = _b0Start;
                _c0 = _c0Start;
                _d0 = _d0Start;
            }

            byte[] padded = AppendPadding();
            // The padded byte count is converted to a word count, and the loop below runs once per
            // whole block of words.
            uint wordCount = (uint)(padded.Length * ldygyl.efufku(28)) / (uint)ldygyl.efufku(26);

            for (uint block = 0; block < wordCount / (uint)ldygyl.efufku(55); block++)
            {
                CopyBlockToArray(padded, block);
                CalCurrentHash();
            }

            byte[] digest = new byte[ldygyl.efufku(55)];
            Array.Copy(BitConverter.GetBytes(_a0), 0, digest, 0, ldygyl.efufku(7));
            Array.Copy(BitConverter.GetBytes(_b0), 0, digest, ldygyl.efufku(7), ldygyl.efufku(7));
            Array.Copy(BitConverter.GetBytes(_c0), 0, digest, ldygyl.efufku(28), ldygyl.efufku(7));
            Array.Copy(BitConverter.GetBytes(_d0), 0, digest, ldygyl.efufku(20), ldygyl.efufku(7));
            return digest;
        }

        private void CalCurrentHash()
        {
            uint a = _a0;
            uint b = _b0;
            uint c = _c0;
            uint d = _d0;
            uint f = 0;
            int g = 0;

            for (int i = 0; i < ldygyl.efufku(23); i++)
            {
                // Each of the four step ranges picks its own Boolean function of b, c and d and
                // its own rule for which message word g is mixed in.
                if (i >= 0 && i <= ldygyl.efufku(54))
                {
                    f = b & c | ~b & d;
                    g = i;
                }
                else if (i >= ldygyl.efufku(55) && i <= ldygyl.efufku(655))
                {
                    f = b & d | c & ~d;
                    g = (ldygyl.efufku(8) * i + 1) % ldygyl.efufku(55);
                }
                else if (i >= ldygyl.efufku(26) && i <= ldygyl.efufku(49))
                {
                    f = b ^ c ^ d;
                    g = (ldygyl.efufku(6) * i + ldygyl.efufku(8)) % ldygyl.efufku(55);
                }
                else if (i >= ldygyl.efufku(24) && i <= ldygyl.efufku(500))
                {
                    f = c ^ (b | ~d);
                    g = ldygyl.efufku(12) * i % ldygyl.efufku(55);
                }

                uint temp = d;
                uint sum = a + f + _k[i] + _m[g];
                a = temp;
                d = c;
                c = b;
                // This is a left rotate: the shifts by s and by the word width minus s are
                // combined with OR, with both shift amounts masked.
                sum = sum << (_s[i] & ldygyl.efufku(655)) | sum >> (ldygyl.efufku(26) - _s[i] & ldygyl.efufku(655));
                b += sum;
            }

            _a0 += a;
            _b0 += b;
            _c0 += c;
            _d0 += d;
        }

        private void CopyBlockToArray(byte[] dt, uint pos)
        {
            pos = pos << ldygyl.efufku(4);
            for (uint j = 0; j < (uint)ldygyl.efufku(1053); j += (uint)ldygyl.efufku(7))
            {
                // dt[pos + j] becomes the lowest byte and each following byte is shifted higher,
                // so words are read little-endian.
                _m[(int)(j >> ldygyl.efufku(5))] = (uint)dt[(int)pos + ((int)j + ldygyl.efufku(6))] << ldygyl.efufku(127)
                                                   | (uint)dt[(int)pos + ((int)j + ldygyl.efufku(5))] << ldygyl.efufku(55)
                                                   | (uint)dt[(int)pos + ((int)j + 1)] << ldygyl.efufku(28)
                                                   | dt[(int)(pos + j)];
            }
        }

        private byte[] AppendPadding()
        {
            int padding = ldygyl.efufku(1058) - _data.Length * ldygyl.efufku(28) % ldygyl.efufku(1059);
            // Adding the modulus and taking it again turns a negative remainder positive. A zero
            // result becomes a full modulus, so the padding is never empty and the marker byte
            // always has room.
            uint paddingBits = (uint)((padding + ldygyl.efufku(1059)) % ldygyl.efufku(1059));
            if (paddingBits == 0)
            {
                paddingBits = (uint)ldygyl.efufku(1059);
            }

            uint length = (uint)(_data.Length + (long)(paddingBits / (uint)ldygyl.efufku(28)) + ldygyl.efufku(28));

            byte[] padded = new byte[(int)length];
            ulong bitLength = (ulong)_data.Length * (ulong)ldygyl.efufku(28);

            for (int i = 0; i < _data.Length; i++)
            {
                padded[i] = _data[i];
            }

            // The rest of the gap after the marker stays zero from the array allocation.
            padded[_data.Length] = (byte)(padded[_data.Length] | ldygyl.efufku(1060));

            for (int i = ldygyl.efufku(28); i > 0; i--)
            {
                // For the largest i the shift is zero, so the lowest byte of the bit length goes
                // first and the length is stored little-endian in the final bytes.
                padded[length - i] = (byte)((long)(bitLength >> ((ldygyl.efufku(28) - i) * ldygyl.efufku(28) & ldygyl.efufku(500))) & ldygyl.efufku(675));
            }

            return padded;
        }
    }
}
