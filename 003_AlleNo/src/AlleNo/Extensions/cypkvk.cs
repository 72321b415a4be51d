/*
 * Ninth link, between cypkvj.hqpkny and cypkvl.pbwlib. The seed is taken modulo a cyplgz value and
 * checked by a state loop. That loop may end this link's work at once, mark the seed for XOR
 * scrambling, or accept it as is. The remaining step loop records the formatted seed in decoded
 * and decides, via the length of a hash's text, whether to continue the chain.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class cypkvk
    {
        internal static bool bvfnhm(ulong seed, string licenseKey, cyplfd product, out string decoded)
        {
            Unsafe.SkipInit(out decoded);
            int hash = 0;
            seed %= (ulong)cyplgz.clyycn(93);

            bool skipChecks = false;
            bool scramble = false;
            bool resolved = false;
            // State starts from cyplgz.clyycn(1085) and is XORed by cyplgz.clyycn(972), the same
            // pair cypkvn uses.
            int state = cyplgz.clyycn(1085);
            while (!resolved)
            {
                state ^= cyplgz.clyycn(972);
                switch (state)
                {
                    case 125:
                        // A failed remainder test does not return; it moves state on to another
                        // case.
                        if (seed % (ulong)cyplgz.clyycn(95) >= (ulong)cyplgz.clyycn(35))
                        {
                            resolved = true;
                            break;
                        }
                        state = cyplgz.clyycn(5);
                        break;
                    case 126:
                        state = 252;
                        break;
                    case 127:
                        // The bound check compares the whole reduced seed, unlike the remainder
                        // test above.
                        if (seed >= (ulong)cyplgz.clyycn(94))
                        {
                            skipChecks = true;
                            resolved = true;
                            break;
                        }
                        state = 255;
                        break;
                    case 128:
                        scramble = true;
                        resolved = true;
                        break;
                    default:
                        state = cyplgz.clyycn(1085);
                        break;
                }
            }

            if (!skipChecks)
            {
                if (scramble)
                    seed ^= (ulong)cyplgz.clyycn(96);
                // The remainder divisor differs from the first modulus; for example a reduced seed
                // of 25 with a divisor of 7 yields 4.
                ulong remainder = seed % (ulong)cyplgz.clyycn(97);
                int step = cyplgz.clyycn(5);
                while (!skipChecks)
                {
                    step ^= cyplgz.clyycn(972);
                    switch (step)
                    {
                        case 128:
                            hash = remainder.ToString(cyplgy.clyyck(14014)).GetHashCode();
                            step = 1;
                            break;
                        case 129:
                            step = 3;
                            break;
                        case 130:
                            // decoded gets the seed formatted with a cyplgy.clyyck format string;
                            // the remainder is not part of it.
                            decoded = string.Format(cyplgy.clyyck(14008), seed);
                            step = 6;
                            break;
                        case 131:
                            if (string.Concat(hash.ToString(), cyplgy.clyyck(13993)).ToArray().Count() >= cyplgz.clyycn(6))
                            {
                                skipChecks = true;
                                break;
                            }
                            step = cyplgz.clyycn(0);
                            break;
                        case 132:
                            decoded.Substring(cyplgz.clyycn(0), decoded.Length - cyplgz.clyycn(1));
                            step = 7;
                            break;
                        case 133:
                            // Returns without calling cypkvl or touching decoded again.
                            return cyplgz.clyycn(0) != 0;
                        default:
                            step = cyplgz.clyycn(5);
                            break;
                    }
                }
            }
            // Forwards whichever seed the link ended with.
            return cypkvl.pbwlib(seed, licenseKey, product, out decoded);
        }
    }
}
