/*
 * Forwards a seed, key and context to vrdbwp.ewmbcp, or stops the chain here. The seed is first
 * reduced modulo a vrdcck.jwfyce value. A first loop, driven by a state XORed with jwfyce(1088),
 * either forwards at once or ends with the seed unchanged or XORed. A second loop then forms a
 * remainder-based hash and forwards only when a character count meets a bound.
 */
using babe94ced753dd23;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vrdbwo
{
    internal static void gwwhdz(ulong seed, string key, vrdcao context)
    {
        // Holds the remainder's formatted-string hash once that case runs, and 0 before then.
        int hash = 0;
        seed %= (ulong)vrdcck.jwfyce(781);
        int ourState = IronXL.Drawing.Position.gpqpnj(112);

        while (true)
        {
            // Each pass combines the state with jwfyce(1088), so the case taken depends on both
            // values.
            ourState ^= vrdcck.jwfyce(1088);
            switch (ourState)
            {
                case -120:
                    {
                        ourState = -5;
                        continue;
                    }
                case -119:
                    {
                        if (seed % (ulong)vrdcck.jwfyce(783) >= (ulong)vrdcck.jwfyce(4))
                        {
                            break;
                        }
                        ourState = vrdccq.jwfydh(91);
                        continue;
                    }
                case -118:
                    {
                        // At or above this bound the reduced seed goes straight to vrdbwp.ewmbcp.
                        if (seed >= (ulong)vrdcck.jwfyce(782))
                        {
                            vrdbwp.ewmbcp(seed, key, context);
                            return;
                        }
                        ourState = -6;
                        continue;
                    }
                case -117:
                    {
                        // The XOR here is the last change to seed, and the loop ends right after.
                        seed ^= (ulong)vrdcck.jwfyce(135);
                    }
                    break;
                default:
                    {
                        ourState = IronXL.Drawing.Position.gpqpnj(112);
                        continue;
                    }
            }
            break;
        }

        // The remainder is computed from the seed as the first loop left it.
        ulong remainder = seed % (ulong)vrdcck.jwfyce(621);
        int state = vrdccq.jwfydh(88);

        // This loop has no break and is left only by a return.
        while (true)
        {
            state ^= vrdcck.jwfyce(1093);
            switch (state)
            {
                case -122:
                    {
                        // For example, a hash of -5 ("-5", 2 chars) with a four-character string
                        // gives 6, and the call forwards only if that is at least jwfyce(6).
                        int length = Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(21843)));
                        if (length >= vrdcck.jwfyce(6))
                        {
                            vrdbwp.ewmbcp(seed, key, context);
                            return;
                        }
                        state = -2;
                        continue;
                    }
                case -121:
                    {
                        hash = remainder.ToString(vrdccj.jwfycb(21850)).GetHashCode();
                        state = -15;
                        continue;
                    }
                case -120:
                    {
                        state = vrdcbt.wugriu(74);
                        continue;
                    }
                case -119:
                    {
                        // Ends without forwarding.
                        return;
                    }
                default:
                    {
                        state = vrdccq.jwfydh(88);
                        continue;
                    }
            }
        }
    }
}
