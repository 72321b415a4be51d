/*
 * Computes a boolean and an optional message by either returning a fixed value or forwarding the
 * seed, key and context to vrdbwl.ajgwuf. The seed is first reduced with a modulo. Two loops
 * follow, and each XORs its state with jwfyce(1092) before switching on it. The first loop can
 * forward immediately, keep the seed, or XOR it with a constant. The second loop derives a
 * remainder and a hash string from the seed and forwards only when a combined character count is
 * large enough.
 */
using System.Linq;

using babe94ced753dd23;
using Babel.Licensing;
using IronXL.Drawing;

namespace AlleNo.Extensions;

internal static class vrdbwk
{
    /// <summary>
    /// The forwarded call's out parameter replaces message, so the caller sees vrdbwl's message on
    /// those paths and null or the formatted text otherwise.
    /// </summary>
    internal static bool jgikdg(ulong seed, string key, vrdcao context, out string message)
    {
        int hash = 0;
        message = null;
        seed %= (ulong)vrdcck.jwfyce(772);
        int ourState = vrdcck.jwfyce(33);

        while (true)
        {
            ourState ^= vrdcck.jwfyce(1092);
            switch (ourState)
            {
                case 117:
                    {
                        ourState = 8;
                        continue;
                    }
                case 118:
                    {
                        // When the seed's remainder reaches the bound, break exits the switch and
                        // then the loop, and the seed is not XORed.
                        if (seed % (ulong)vrdcck.jwfyce(774) >= (ulong)vrdcck.jwfyce(7))
                        {
                            break;
                        }
                        ourState = 5;
                        continue;
                    }
                case 119:
                    {
                        // A large enough reduced seed skips all later steps and returns
                        // vrdbwl.ajgwuf's result directly.
                        if (seed >= (ulong)vrdcck.jwfyce(773))
                        {
                            return vrdbwl.ajgwuf(seed, key, context, out message);
                        }
                        ourState = vrdcck.jwfyce(36);
                        continue;
                    }
                case 120:
                    {
                        // The seed is XORed with a constant, and the loop then ends through the
                        // break below.
                        seed ^= (ulong)vrdcck.jwfyce(775);
                    }
                    break;
                default:
                    {
                        ourState = vrdcck.jwfyce(33);
                        continue;
                    }
            }
            break;
        }

        // The remainder is taken from the final seed, after any XOR, so changing the XOR case also
        // changes the hash.
        ulong remainder = seed % (ulong)vrdcck.jwfyce(60);
        int state = vrdcck.jwfyce(0);

        // Exits happen only by return, because no case breaks out of this loop.
        while (true)
        {
            state ^= vrdcck.jwfyce(1092);
            switch (state)
            {
                case 125:
                    {
                        hash = remainder.ToString(vrdccj.jwfycb(22207)).GetHashCode();
                        state = 252;
                        continue;
                    }
                case 126:
                    {
                        message = string.Format(vrdccj.jwfycb(22205), seed);
                        state = 253;
                        continue;
                    }
                case 127:
                    {
                        state = 2;
                        continue;
                    }
                case 128:
                    {
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = 255;
                        continue;
                    }
                case 129:
                    {
                        // The count is the hash's characters, including any minus sign, plus those
                        // of the appended string. For example, a hash of 7 with a five-character
                        // string gives 6.
                        int length = hash.ToString().ToArray().Concat(vrdccj.jwfycb(22162)).ToArray().Count();

                        if (length >= vrdcck.jwfyce(6))
                        {
                            return vrdbwl.ajgwuf(seed, key, context, out message);
                        }
                        state = 3;
                        continue;
                    }
                case 130:
                    {
                        // Ends without forwarding, and the result comes from testing jwfyce(0)
                        // against zero.
                        return vrdcck.jwfyce(0) != 0;
                    }
                default:
                    {
                        state = vrdcck.jwfyce(0);
                        continue;
                    }
            }
        }
    }
}
