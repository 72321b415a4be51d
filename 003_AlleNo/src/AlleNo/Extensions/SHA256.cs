using System;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents the class which computes a 128-bit message digest.
    /// </summary>
    internal sealed class SHA256
    {
        private readonly uint[] _H;

        private readonly int[] _k;

        // Message Digest
        private uint _a, _b, _c, _d;

        // Message Schedule
        private readonly uint[] _W;
        private byte[] _rawdata;

        public byte[] ComputeHash(string data)
        {
            var bytes = Encoding.UTF8.GetBytes(data);
            return ComputeHash(bytes);
        }

        public byte[] ComputeHash(byte[] data)
        {
            _rawdata = data;
            uint a0 = _a, b0 = _b, c0 = _c, d0 = _d;
            byte[] bits = IntermediateHash();
            uint words = (uint)(bits.Length * 8) / 32;
            // loop per 512 bits:
            for (uint pos = 0; pos < words / 16; ++pos)
            {
                PrepareMessageSchedule(bits, pos);
                MessageDigest();
            }

            // encode 4 integers (16 bytes)
            var digest = new byte[16];
            Array.Copy(BitConverter.GetBytes(_a), 0, digest, 0, 4);
            Array.Copy(BitConverter.GetBytes(_b), 0, digest, 4, 4);
            Array.Copy(BitConverter.GetBytes(_c), 0, digest, 8, 4);
            Array.Copy(BitConverter.GetBytes(_d), 0, digest, 12, 4);
            _a = a0; _b = b0; _c = c0; _d = d0;

            return digest;
        }

        private byte[] IntermediateHash()
        {
            var k = 448 - _rawdata.Length * 8 % 512;
            var padding = (uint)((k + 512) % 512);
            if (padding == 0)
                padding = 512;
            // Now 'padding' is the number of bits we must pad.

            var length = (uint)(_rawdata.Length + padding / 8 + 8);
            var l = (ulong)_rawdata.Length * 8;
            var bits = new byte[length];

            // insert bytes
            for (int i = 0; i < _rawdata.Length; i++)
                bits[i] = _rawdata[i];

            // insert the 0x80 byte after the data:
            bits[_rawdata.Length] |= 0x80;

            // insert (l) as a 64 bit LE integer:
            for (int j = 8; j > 0; j--)
                bits[length - j] = (byte)((l >> ((8 - j) * 8)) & 255);
            return bits; // Padded Successfully! Ready to use.
        }

        private void PrepareMessageSchedule(byte[] bits, uint pos)
        {
            pos = pos << 6;
            uint t = 0u;
            while (t < 64)
            {
                _W[(int)t >> 2] = ((uint)bits[(int)pos + ((int)t + 3)] << 24) | ((uint)bits[(int)pos + ((int)t + 2)] << 16) | ((uint)bits[(int)pos + ((int)t + 1)] << 8) | bits[(int)(pos + t)];
                t += 4;
            }
        }

        private void MessageDigest()
        {
            var a = _a;
            var b = _b;
            var c = _c;
            var d = _d;
            uint e = 0;
            var g = 0;

            for (var t = 0; t < 64; t++)
            {
                if (t >= 0 && t <= 15)
                {
                    e = (b & c) | (~b & d);
                    g = t;
                }
                else if (t >= 16 && t <= 31)
                {
                    e = (b & d) | (c & ~d);
                    g = (5 * t + 1) % 16;
                }
                else if (t >= 32 && t <= 47)
                {
                    e = b ^ c ^ d;
                    g = (3 * t + 5) % 16;
                }
                else if (t >= 48 && t <= 63)
                {
                    e = c ^ (b | ~d);
                    g = 7 * t % 16;
                }

                var x = d;
                d = c;
                c = b;
                var T1 = a + e + _H[t] + _W[g];
                T1 = (T1 << _k[t]) | (T1 >> (32 - _k[t]));
                b += T1;
                a = x;
            }
            _a += a;
            _b += b;
            _c += c;
            _d += d;
        }
    }
}
