/*
 * Computes a boolean and an optional message from a seed, key and context, either by returning a
 * fixed value or by handing all three on to vrdbwk.jgikdg. It runs two loops in sequence. Each
 * keeps an int state that is XORed with a vrdcck.jwfyce value before every switch, so the case
 * that runs is chosen by the combined value. Any value that matches no case sends the state back
 * to its starting value. The first loop may forward the call or alter the seed, and the second
 * derives a remainder, a hash and a length from that seed.
 */
using System.Linq;

using babe94ced753dd23;
using Babel.Licensing;
using IronXL.Drawing;

namespace AlleNo.Extensions;

internal static class vrdbwj
{
    /// <summary>
    /// message starts as null, so it stays null unless the formatting case assigns it or a
    /// forwarded call sets it through its own out parameter.
    /// </summary>
    internal static bool lwcnfy(ulong seed, string key, vrdcao context, out string message)
    {
        int hash = 0;
        message = null;
        seed %= (ulong)vrdcck.jwfyce(769);
        int ourState = vrdcbt.wugriu(80);

        while (true)
        {
            ourState ^= vrdcck.jwfyce(34);
            switch (ourState)
            {
                // A reduced seed at or above the vrdcck.jwfyce(770) bound ends this method at once
                // and returns whatever vrdbwk.jgikdg decides, message included.
                case -125:
                    {
                        if (seed >= (ulong)vrdcck.jwfyce(770))
                        {
                            return vrdbwk.jgikdg(seed, key, context, out message);
                        }
                        ourState = -16;
                        continue;
                    }
                case -124:
                    {
                        // If the remainder test passes, break leaves the switch and the break
                        // after it ends the loop with the seed unchanged.
                        if (seed % (ulong)vrdcck.jwfyce(303) >= (ulong)vrdcck.jwfyce(5))
                        {
                            break;
                        }
                        ourState = -14;
                        continue;
                    }
                case -123:
                    {
                        ourState = -15;
                        continue;
                    }
                case -122:
                    {
                        // This is the one case that changes the seed before the loop ends, so the
                        // second loop works on the XORed value.
                        seed ^= (ulong)vrdcck.jwfyce(771);
                    }
                    break;
                default:
                    {
                        ourState = vrdcbt.wugriu(80);
                        continue;
                    }
            }
            // Reached only through a break inside the switch, because every continue skips it and
            // starts the next pass.
            break;
        }

        ulong remainder = seed % (ulong)vrdcck.jwfyce(308);
        int state = IronXL.Drawing.Position.gpqpnj(121);

        // This loop contains no break, so it ends only through one of its return statements.
        while (true)
        {
            state ^= vrdcck.jwfyce(1092);
            switch (state)
            {
                case -113:
                    {
                        message = string.Format(vrdccj.jwfycb(22219), seed);
                        state = Position.gpqpnj(117);
                        continue;
                    }
                case -112:
                    {
                        state = -19;
                        continue;
                    }
                case -111:
                    {
                        hash = remainder.ToString(vrdccj.jwfycb(22232)).GetHashCode();
                        state = -18;
                        continue;
                    }
                case -110:
                    {
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        state = -23;
                        continue;
                    }
                case -109:
                    {
                        // A string is a sequence of chars, so Concat appends its characters. For
                        // example, a hash of -123 gives "-123" (4 chars), and with an n-character
                        // string the length is 4 + n.
                        int length = hash.ToString().ToArray().Concat(vrdccj.jwfycb(22238)).ToArray().Count();

                        if (length >= vrdcck.jwfyce(6))
                        {
                            return vrdbwk.jgikdg(seed, key, context, out message);
                        }
                        state = -14;
                        continue;
                    }
                case -108:
                    {
                        // Returns without forwarding. The result is jwfyce(0) compared with zero.
                        return vrdcck.jwfyce(0) != 0;
                    }
                default:
                    {
                        state = IronXL.Drawing.Position.gpqpnj(121);
                        continue;
                    }
            }
        }
    }

}
