/*
 * Reduces the seed and uses it to choose a route. One route goes straight on to tarhgo.ccamfx with
 * the same seed, key and context. The other walks a state machine held in the locals step and
 * flow. On each pass flow is XORed with a table value and switched on, and an inner switch on step
 * can format the remainder into text, test a length, return, or call tarhgo.ccamfx. The loop can
 * end only by returning.
 */
using System.Linq;

#nullable enable

namespace AlleNo.Extensions;

internal static class tarhgn
{
    internal static bool oyyibr(ulong seed, string? key, tarhlw context)
    {
        string? text = null;
        // If tarhnv.ewqdju(560) is zero, this modulo throws DivideByZeroException.
        seed %= (ulong)tarhnv.ewqdju(560);
        int route;
        // The cast to decimal lets an unsigned seed be compared with an int bound, which C# has no
        // direct operator for.
        if ((decimal)seed >= tarhnv.ewqdju(561))
        {
            route = 1;
        }
        else
        {
            route = 0;
        }
        if (route == 0)
        {
            // The XOR happens only when the seed's residue falls below the second bound, so it
            // changes the remainder computed on the next line.
            if (seed % (ulong)tarhnv.ewqdju(562) < (ulong)tarhnv.ewqdju(563))
            {
                seed ^= (ulong)tarhnv.ewqdju(564);
            }
            ulong remainder = seed % (ulong)tarhnv.ewqdju(565);
            int step = tarhnq.vfiyhp(56);
            int flow = tarhnv.ewqdju(1082);
            // Cases that only rewrite step or flow use continue to start the next pass at once;
            // the rest fall through to the shared update at the bottom.
            while (true)
            {
                flow ^= tarhnv.ewqdju(964);
                switch (flow)
                {
                    case 112:
                        step = tarhnq.vfiyhp(56);
                        flow = tarhnv.ewqdju(1082);
                        continue;
                    case 113:
                        flow = 31;
                        continue;
                    case 114:
                        switch (step)
                        {
                            case -119:
                                step = -29;
                                break;
                            case -118:
                                text = remainder.ToString(tarhnu.ewqdjr(20853));
                                step = -31;
                                break;
                            case -117:
                                // text is null until case -118 has run, and string concatenation
                                // treats null as empty, so before that point only the appended
                                // string is counted.
                                if ((text + tarhnu.ewqdjr(20860)).ToArray().Count() >= tarhnv.ewqdju(6))
                                {
                                    return tarhgo.ccamfx(seed, key, context);
                                }
                                step = -26;
                                break;
                            case -116:
                                // Returns false when tarhnv.ewqdju(0) yields zero; this is the one
                                // exit that does not pass control on down the chain.
                                return tarhnv.ewqdju(0) != 0;
                            default:
                                flow = 30;
                                continue;
                        }
                        break;
                    case 115:
                        break;
                    default:
                        flow = tarhnv.ewqdju(1063);
                        continue;
                }
                // Reached after a handled step or case 115, which rewrites both step and flow
                // before the next pass.
                step ^= tarhnv.ewqdju(1097);
                flow = tarhnv.ewqdju(1063);
            }
        }
        return tarhgo.ccamfx(seed, key, context);
    }
}
