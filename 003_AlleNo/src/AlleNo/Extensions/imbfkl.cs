/*
 * Decides whether to answer for a seed, key and kind itself or to pass the request on to
 * imbfkm.xmehcy. A first state loop sorts the reduced seed into one of three outcomes: skip the
 * hashing block, scramble the seed, or neither. Unless the block is skipped, a second loop hashes
 * a remainder of the seed and may set message and return early. Otherwise the final call supplies
 * both the result and message.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imbfkl
    {
        internal static bool vdhnww(ulong seed, string key,
            imbfpe kind, out string message)
        {
            int hash = default;
            // Set to null first because an out parameter must be assigned on every path, including
            // the early return inside the second loop.
            message = null;
            seed %= (ulong)imbfrd.jichoq(771);

            bool skipCheck = false;
            bool scramble = false;
            bool decided = false;
            int state = imbfdp.iuugxj(104);
            while (!decided)
            {
                // Each pass XORs the state with one lookup value, so a value stored in a case is
                // the pre-XOR form of the next label. Unmatched states fall to default and restart
                // from the initial value.
                state ^= imbfrd.jichoq(1020);
                switch (state)
                {
                    case -115:
                        if (seed >= (ulong)imbfrd.jichoq(772))
                            skipCheck = decided = true;
                        else
                            state = -6;
                        break;
                    case -114:
                        state = imbfqj.uhcbvp(87);
                        break;
                    case -113:
                        if (seed % (ulong)imbfrd.jichoq(773) >= (ulong)imbfrd.jichoq(7))
                            decided = true;
                        else
                            state = -27;
                        break;
                    case -112:
                        scramble = decided = true;
                        break;
                    default:
                        state = imbfdp.iuugxj(104);
                        break;
                }
            }

            if (!skipCheck)
            {
                if (scramble)
                    seed ^= (ulong)imbfrd.jichoq(774);
                ulong remainder = seed % (ulong)imbfrd.jichoq(68);
                int step = imbfqj.uhcbvp(86);
                bool passed = false;
                while (!passed)
                {
                    step ^= imbfrd.jichoq(1020);
                    switch (step)
                    {
                        case -116:
                            // LINQ Count on the char array equals the string length, and an int
                            // prints as 1 to 11 characters. If hash is still its default 0, the
                            // prefix is just "0", one character.
                            if ((hash.ToString() + imbfrc.jichon(5938)).ToArray().Count() >= imbfrd.jichoq(6))
                                passed = true;
                            else
                                step = -5;
                            break;
                        case -115:
                            step = imbfdp.iuugxj(104);
                            break;
                        case -114:
                            message = string.Format(imbfrc.jichon(5931), seed);
                            step = -6;
                            break;
                        case -113:
                            message.Substring(imbfrd.jichoq(0), message.Length - imbfrd.jichoq(1));
                            step = -28;
                            break;
                        case -112:
                            hash = remainder.ToString(imbfrc.jichon(5914)).GetHashCode();
                            step = -7;
                            break;
                        case -111:
                            // The result is whether the looked-up value is nonzero. message keeps
                            // whatever the formatting case stored, or null.
                            return imbfrd.jichoq(0) != 0;
                        default:
                            step = imbfqj.uhcbvp(86);
                            break;
                    }
                }
            }

            return imbfkm.xmehcy(seed, key, kind, out message);
        }
    }
}
