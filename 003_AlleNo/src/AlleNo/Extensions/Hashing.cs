/*
 * Turns a string into a short hash text or number by folding its characters into a 64-bit
 * accumulator. Each step adds the character code and multiplies by a constant from tmskac, so the
 * result depends on character order. The methods differ in start value, read direction and where
 * the int[] seed mixes in: at the start, per character, after the loop, or as a skip rule. Byte
 * results go through tmsjwl.daddbo, gain fixed text and are cut to one length by Substring.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class Hashing
    {
        public static string HashWithSeed(string inputString, int[] s1)
        {
            // Empty input skips the loop, so the result then depends only on this start value and
            // the seed.
            var hashvalue = (ulong)tmskac.vsvfkj(0);
            for (var i = tmskac.vsvfki(0); i < inputString.Length; i += tmskac.vsvfki(1))
            {
                {
                    hashvalue += inputString[i];
                    {
                        // In the default unchecked context this multiply wraps modulo 2^64 rather
                        // than throwing on long inputs.
                        hashvalue *= (ulong)tmskac.vsvfkj(1);
                    }
                }
            }
            // The seed is XORed in only after the loop, so changing the seed flips a fixed bit
            // pattern of the final value and does not alter the mixing itself.
            var hashOut = BitConverter.GetBytes(hashvalue ^ (ulong)s1[tmskac.vsvfki(1)]);
            {
                // Fixed text is appended before the cut so Substring has enough characters;
                // Substring throws ArgumentOutOfRangeException if the joined string is still
                // shorter than the requested length.
                return string.Concat(tmsjwl.daddbo(hashOut, tmskac.vsvfki(0) != 0x0), tmskab.vsvfkf(3988)).Substring(tmskac.vsvfki(0), tmskac.vsvfki(4));
            }
        }

        public static string HashReversed(string inputString)
        {
            var hashvalue = (ulong)tmskac.vsvfkj(2);
            for (var i = tmskac.vsvfki(0); i < inputString.Length; i += tmskac.vsvfki(1))
            {
                {
                    // As i rises this index falls, so characters are taken from the end of the
                    // string toward its start.
                    hashvalue += inputString[inputString.Length - tmskac.vsvfki(1) - i];
                    {
                        hashvalue *= (ulong)tmskac.vsvfkj(3);
                    }
                }
            }
            var hashOut = BitConverter.GetBytes(hashvalue);
            {
                return string.Concat(tmsjwl.daddbo(hashOut, tmskac.vsvfki(0) != 0x0), tmskab.vsvfkf(3999)).Substring(tmskac.vsvfki(0), tmskac.vsvfki(4));
            }
        }

        public static string HashToText(string s)
        {
            var hash = (ulong)tmskac.vsvfkj(4);
            for (var i = tmskac.vsvfki(0); i < s.Length; i += tmskac.vsvfki(1))
            {
                {
                    hash += s[i];
                    {
                        hash *= (ulong)tmskac.vsvfkj(5);
                    }
                }
            }
            // The formatted number can vary in width, so fixed text is appended and the whole is
            // cut to one length.
            return (hash.ToString(tmskab.vsvfkf(3975)) + tmskab.vsvfkf(3973)).Substring(tmskac.vsvfki(0), tmskac.vsvfki(43));
        }

        public static string HashWithOffset(string inputString, int[] s1)
        {
            // The seed joins the start value and is then multiplied by every later step, so it
            // spreads through the whole result.
            var hash = (ulong)tmskac.vsvfkj(6) + (ulong)s1[tmskac.vsvfki(6)];
            for (var i = tmskac.vsvfki(0); i < inputString.Length; i += tmskac.vsvfki(1))
            {
                {
                    hash += inputString[i];
                    {
                        hash *= (ulong)tmskac.vsvfkj(7);
                    }
                }
            }
            return (hash.ToString(tmskab.vsvfkf(3184)) + tmskab.vsvfkf(3190)).Substring(tmskac.vsvfki(0), tmskac.vsvfki(28));
        }

        public static string HashWithStep(string inputString, int[] s1)
        {
            var hashvalue = (ulong)tmskac.vsvfkj(8);
            for (var i = tmskac.vsvfki(0); i < inputString.Length; i += tmskac.vsvfki(1))
            {
                // Adding the seed before every character ties its influence to input length: a
                // three-character input adds it three times.
                hashvalue += (ulong)s1[tmskac.vsvfki(0)];
                hashvalue += inputString[i];
                hashvalue *= (ulong)tmskac.vsvfkj(9);
            }
            return string.Concat(tmsjwl.daddbo(BitConverter.GetBytes(hashvalue), tmskac.vsvfki(0) != 0x0), tmskab.vsvfkf(3199)).Substring(tmskac.vsvfki(0), tmskac.vsvfki(4));
        }

        public static string HashWithOffsets(string inputString, int[] s1)
        {
            // Each int is cast to ulong before the sum, so in an unchecked context a negative seed
            // or a larger subtrahend wraps around instead of going below zero.
            var hashvalue = (ulong)tmskac.vsvfkj(6) + (ulong)s1[tmskac.vsvfki(6)] - (ulong)s1[tmskac.vsvfki(0)];
            for (var i = tmskac.vsvfki(0); i < inputString.Length; i += tmskac.vsvfki(1))
            {
                hashvalue += inputString[i];
                hashvalue *= (ulong)tmskac.vsvfkj(10);
            }
            return string.Concat(tmsjwl.daddbo(BitConverter.GetBytes(hashvalue), tmskac.vsvfki(0) != 0x0), tmskab.vsvfkf(3175)).Substring(tmskac.vsvfki(0), tmskac.vsvfki(4));
        }

        public static int HashToInt(string inputString, int[] s1)
        {
            var hashvalue = (ulong)tmskac.vsvfkj(11);
            for (var i = tmskac.vsvfki(0); i < inputString.Length; i += tmskac.vsvfki(1))
            {
                // The extra increment, when i modulo a seed element equals a constant, skips a
                // character; a zero seed element throws DivideByZeroException.
                i += i % s1[tmskac.vsvfki(1)] == tmskac.vsvfki(0) ? 1 : 0;
                hashvalue += inputString[inputString.Length - tmskac.vsvfki(1) - i];
                hashvalue *= (ulong)tmskac.vsvfkj(12);
            }
            // The cast keeps the low 32 bits; Math.Abs throws OverflowException if they form
            // int.MinValue, which has no positive counterpart.
            Int32 returnValue = Math.Abs((Int32)hashvalue);
            return returnValue;
        }
    }
}
