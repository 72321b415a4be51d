/*
 * Digests a string or byte array into a fixed-size output held in four 32-bit state words, a to d.
 * Transform resets these words to their saved start and pads the input with Pad. For each block it
 * then loads words into w with XteaGetLong and mixes them in with ProcessBlock, whose results are
 * added back into the state. The output is built from the final four words. The state, w and data
 * are instance fields shared by these steps, so one instance must not run Transform on two threads
 * at once.
 */
using System;
using System.Text;

namespace AlleNo.Extensions
{
    internal sealed class Xtea
    {
        byte[] data;

        readonly uint[] keyUint;

        //Working values..
        uint a;

        uint b;
        uint c;
        uint d;

        //Starting values, saved on the first call..
        uint a0;
        uint b0;
        uint c0;
        uint d0;
        bool startSaved;

        readonly int[] s;
        /// <summary>
        /// Holds the message words of the block being processed; XteaGetLong overwrites it for
        /// every block.
        /// </summary>
        readonly uint[] w;

        //////////////////////////////////////
        // String
        //////////////////////////////////////

        public byte[] Transform(string text)
        {
            return Transform(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// a through d are restored to their starting values here, so repeated calls on one
        /// instance do not carry their state forward.
        /// </summary>
        public byte[] Transform(byte[] bytes)
        {
            // Only the first call captures the start; values that a to d hold at later calls are
            // overwritten by the restore below.
            if (!startSaved)
            {
                a0 = a;
                b0 = b;
                c0 = c;
                d0 = d;
                startSaved = true;
            }
            a = a0;
            b = b0;
            c = c0;
            d = d0;
            data = bytes;
            var padded = Pad();

            // The padded length is scaled here and divided again in the loop bound to give the
            // number of blocks processed.
            uint blockIterationCount = (uint)(padded.Length * tmskac.vsvfki(28)) / (uint)tmskac.vsvfki(26);
            for (uint i = (uint)tmskac.vsvfki(0); i < blockIterationCount / (uint)tmskac.vsvfki(56); i += (uint)tmskac.vsvfki(1))
            {
                {
                    XteaGetLong(padded, i);
                    ProcessBlock();
                }
            }

            // Store data in byte array
            byte[] output = new byte[tmskac.vsvfki(56)];
            // Each state word's bytes go to their own offset in output; BitConverter uses the
            // machine's byte order, so the output bytes follow that order.
            Buffer.BlockCopy(BitConverter.GetBytes(a), tmskac.vsvfki(0), output, tmskac.vsvfki(0), tmskac.vsvfki(7));
            Buffer.BlockCopy(BitConverter.GetBytes(d), tmskac.vsvfki(0), output, tmskac.vsvfki(20), tmskac.vsvfki(7));
            Buffer.BlockCopy(BitConverter.GetBytes(b), tmskac.vsvfki(0), output, tmskac.vsvfki(7), tmskac.vsvfki(7));
            Buffer.BlockCopy(BitConverter.GetBytes(c), tmskac.vsvfki(0), output, tmskac.vsvfki(28), tmskac.vsvfki(7));
            return output;
        }

        private void ProcessBlock()
        {
            // Get object values into local variables
            var A = a;
            var B = b;
            var C = c;
            var D = d;


            var mx = (uint)tmskac.vsvfki(0);
            var i = tmskac.vsvfki(0);
            for (var j = tmskac.vsvfki(0); j < tmskac.vsvfki(23); j += tmskac.vsvfki(1))
            {
                // If j falls in none of the ranges, mx and i keep the previous round's values, or
                // zero in the first round.
                if (j >= tmskac.vsvfki(0) && j <= tmskac.vsvfki(55))
                {
                    mx = (B & C) | (~B & D);
                    i = j;
                }
                else if (j >= tmskac.vsvfki(56) && j <= tmskac.vsvfki(656))
                {
                    mx = (B & D) | (C & ~D);
                    i = (tmskac.vsvfki(8) * j + tmskac.vsvfki(1)) % tmskac.vsvfki(56);
                }
                else if (j >= tmskac.vsvfki(26) && j <= tmskac.vsvfki(50))
                {
                    mx = B ^ C ^ D;
                    i = (tmskac.vsvfki(6) * j + tmskac.vsvfki(8)) % tmskac.vsvfki(56);
                }
                else if (j >= tmskac.vsvfki(24) && j <= tmskac.vsvfki(501))
                {
                    mx = C ^ (B | ~D);
                    i = (tmskac.vsvfki(12) * j) % tmskac.vsvfki(56);
                }

                var newD = D;
                var temp = A + mx + keyUint[j] + w[i];
                // This rotates left by s[j]: bits shifted out on the left come back on the right,
                // and the masks keep the shift counts inside the word.
                temp = (temp << (s[j] & tmskac.vsvfki(656))) | (temp >> (tmskac.vsvfki(26) - s[j] & tmskac.vsvfki(656)));
                // The registers rotate each round: the old D becomes A, B moves to C and C to D,
                // and only B receives the new value.
                D = C;
                C = B;
                B += temp;
                A = newD;
            }

            {
                // Adding rather than assigning carries every earlier block into the state, so the
                // output depends on all blocks in order.
                a += A;
            }
            {
                b += B;
            }
            {
                c += C;
            }
            {
                d += D;
            }
        }

        private void XteaGetLong(byte[] bytes, uint i)
        {
            i = i << tmskac.vsvfki(4);
            uint index = (uint)tmskac.vsvfki(0);
            while (index < (uint)tmskac.vsvfki(1053))
            {
                {
                    {
                        // Combines four bytes of the block, each shifted by its own amount, into
                        // one 32-bit word of w.
                        w[(int)index >> tmskac.vsvfki(5)] = ((uint)bytes[(int)i + ((int)index + tmskac.vsvfki(6))]) << tmskac.vsvfki(128) | ((uint)bytes[(int)i + ((int)index + tmskac.vsvfki(5))]) << tmskac.vsvfki(56) | ((uint)bytes[(int)i + ((int)index + tmskac.vsvfki(1))]) << tmskac.vsvfki(28) | bytes[(int)(i + index)];
                    }
                }
                index += (uint)tmskac.vsvfki(7);
            }
        }

        private byte[] Pad()
        {
            int missing = tmskac.vsvfki(1058) - data.Length * tmskac.vsvfki(28) % tmskac.vsvfki(1059);
            uint padBits = (uint)((missing + tmskac.vsvfki(1059)) % tmskac.vsvfki(1059));
            // A zero pad count is replaced by the modulus itself, so the padding is never empty
            // and always leaves room for the marker and length.
            if (padBits == 0u)
            {
                padBits = (uint)tmskac.vsvfki(1059);
            }
            uint length = (uint)(data.Length + (long)(padBits / (uint)tmskac.vsvfki(28)) + tmskac.vsvfki(28));

            byte[] padded = new byte[(int)length];
            ulong bitLength = (ulong)data.Length * (ulong)tmskac.vsvfki(28);
            for (int i = tmskac.vsvfki(0); i < data.Length; i += tmskac.vsvfki(1))
            {
                padded[i] = data[i];
            }
            padded[data.Length] = (byte)(padded[data.Length] | tmskac.vsvfki(1060));
            // bitLength is written into the final bytes of padded, one byte per step, each taken
            // from a different part of it.
            for (int j = tmskac.vsvfki(28); j > tmskac.vsvfki(0); j -= tmskac.vsvfki(1))
            {
                padded[(long)length - j] = (byte)((long)(bitLength >> ((tmskac.vsvfki(28) - j) * tmskac.vsvfki(28) & tmskac.vsvfki(501))) & tmskac.vsvfki(676));
            }
            return padded;
        }
    }
}
