/*
 * Holds the lookup and sizing logic for a byte-based text encoding derived from pymsfv, built on
 * System.Text's Encoding and Decoder APIs. Character checks read a byte table through the raw
 * pointer rnyfvr. Range checks and a mixed-radix formula turn four short byte values into one
 * linear index. The size overrides compute worst-case counts in 64-bit arithmetic before
 * narrowing. GetDecoder hands out a plptst whose four short fields carry partial input between
 * calls.
 */
using System;
using System.Text;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    sealed class pymsgj : pymsfv
    {
        const int rnyfvp = 0x99FB;
        internal unsafe char* rnyfvq;
        internal unsafe byte* rnyfvr;
        const int rnyfvs = 0xD698;
        const int rnyfvt = 0x2E248;
        const int rnyfvu = 0x12E247;

        readonly ushort[] rnyfvv;

        /// <summary>
        /// Requires rnyfvr to point at a table covering every index ayop / pymsha.mckicj(12) can
        /// reach. A zero table byte skips the bit test entirely.
        /// </summary>
        internal unsafe bool xcdqgm(char ayop)
        {
            byte a = rnyfvr[ayop / pymsha.mckicj(12)];
            if (a != 0)
                return (uint)(a & pymsha.mckicj(0) << (ayop % pymsha.mckicj(12) & pymsha.mckicj(311))) > (uint)pymsha.mckicj(1);
            return pymsha.mckicj(1) != 0;
        }

        /// <summary>
        /// Reports whether ayoq falls outside or inside the band bounded by pymsha.mckicj(868) and
        /// pymsha.mckicj(889). Values below the lower bound take the fixed fallback result.
        /// </summary>
        internal bool xcdqgn(short ayoq)
        {
            if (ayoq >= pymsha.mckicj(868))
                return (ayoq > pymsha.mckicj(889) ? 1 : 0) == pymsha.mckicj(1);
            return pymsha.mckicj(1) != 0;
        }

        internal bool xcdqgp(short ayos)
        {
            if (ayos >= pymsha.mckicj(34))
                return (ayos > pymsha.mckicj(323) ? 1 : 0) == pymsha.mckicj(1);
            return pymsha.mckicj(1) != 0;
        }

        /// <summary>
        /// Each argument is offset by its range base and weighted by the product of the sizes of
        /// the positions after it, so the four values combine like the digits of one number. The
        /// final subtraction rebases the result.
        /// </summary>
        internal int xcdqgq(short ayot, short ayou, short ayov, short ayow)
        {
            return (int)((ayot - pymsha.mckicj(868)) * pymsha.mckicj(27) * pymsha.mckicj(681) * pymsha.mckicj(27) + (ayou - pymsha.mckicj(34)) * pymsha.mckicj(681) * pymsha.mckicj(27) + (ayov - pymsha.mckicj(868)) * pymsha.mckicj(27) + ayow) - pymsha.mckicj(34);
        }

        public sealed override int GetMaxByteCount(int charCount)
        {
            if (charCount < pymsha.mckicj(1))
            {
                throw new ArgumentOutOfRangeException("charCount", pymsfr.sfxxch);
            }

            // Working in long keeps the fallback multiplication from overflowing int before the
            // limit check.
            long num = (long)charCount + (long)pymsha.mckicj(0);
            // A fallback whose MaxCharCount is not positive leaves the count unscaled.
            if (base.EncoderFallback.MaxCharCount > pymsha.mckicj(0))
            {
                num *= (long)base.EncoderFallback.MaxCharCount;
            }

            num *= (long)pymsha.mckicj(6);
            if (num > (long)pymsha.mckicj(1120))
            {
                throw new ArgumentOutOfRangeException("charCount", pymsfr.sfxxcn);
            }

            // The limit check above ensures this cast only narrows values within the allowed
            // maximum.
            return (int)num;
        }

        public sealed override int GetMaxCharCount(int byteCount)
        {
            if (byteCount < pymsha.mckicj(1))
            {
                throw new ArgumentOutOfRangeException("byteCount", pymsfr.sfxxch);
            }

            long num = (long)byteCount + (long)pymsha.mckicj(5);
            if (base.DecoderFallback.MaxCharCount > pymsha.mckicj(0))
            {
                num *= (long)base.DecoderFallback.MaxCharCount;
            }

            if (num > (long)pymsha.mckicj(1120))
            {
                throw new ArgumentOutOfRangeException("byteCount", pymsfr.sfxxcp);
            }

            return (int)num;
        }

        /// <summary>
        /// Each call gets a fresh decoder, so separate streams never share pending state.
        /// </summary>
        public sealed override Decoder GetDecoder()
        {
            return new plptst(this);
        }

        internal sealed class plptst : pymsfz
        {
            /// <summary>
            /// All four fields start at -1 so an unused decoder can be told apart from one holding
            /// partial input.
            /// </summary>
            internal short ynhpxc = (short)(-1);
            internal short ynhpxd = (short)(-1);
            internal short ynhpxe = -1;
            internal short ynhpxf = -1;

            internal plptst(pymsgg ayox)
                : base(ayox)
            {
            }

            /// <summary>
            /// Derived only from ynhpxc, the first pending slot.
            /// </summary>
            internal sealed override bool unlxwy
            {
                get
                {
                    return (ynhpxc < pymsha.mckicj(1) ? 1 : 0) == pymsha.mckicj(1);
                }
            }
        }
    }
}
