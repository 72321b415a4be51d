/*
 * Fifth link of the first chain: it reduces the seed and then either forwards directly to
 * tarhgs.vgpkis or runs a state machine first. The machine's step starts from
 * tarhmv.lgyetx.tssvpw, and each pass XORs flow before the outer switch. Case -114 dispatches on
 * step to format the remainder, test a length, return, or forward. There is no break out of the
 * loop, so every path returns.
 */
using System.Linq;

#nullable enable

namespace AlleNo.Extensions;

internal static class tarhgr
{
    internal static bool crwsps(ulong seed, string? key, tarhlw context)
    {
        string? text = null;
        // The reduction needs a nonzero modulus from the table.
        seed %= (ulong)tarhnv.ewqdju(580);
        int route;
        // The seed is compared as a decimal so that an int bound can be used against a ulong.
        if ((decimal)seed >= tarhnv.ewqdju(581))
        {
            route = 1;
        }
        else
        {
            route = 0;
        }
        if (route == 0)
        {
            // Here the threshold is table entry 25; a residue below it triggers the XOR.
            if (seed % (ulong)tarhnv.ewqdju(582) < (ulong)tarhnv.ewqdju(25))
            {
                seed ^= (ulong)tarhnv.ewqdju(583);
            }
            // This value is read only by step case -118, which formats it.
            ulong remainder = seed % (ulong)tarhnv.ewqdju(584);
            int step = tarhmv.lgyetx.tssvpw(102);
            int flow = -3;
            while (true)
            {
                // flow is XORed before the switch, so each case label matches the value after this
                // operation.
                flow ^= tarhnv.ewqdju(1102);
                switch (flow)
                {
                    case -114:
                        switch (step)
                        {
                            case -118:
                                text = remainder.ToString(tarhnu.ewqdjr(20694));
                                step = -12;
                                break;
                            case -117:
                                step = tarhmv.lgyetx.tssvpw(103);
                                break;
                            case -116:
                                // A null text, before case -118 runs, is treated as empty in the
                                // concatenation, so only the appended string's characters are
                                // counted.
                                if ((text + tarhnu.ewqdjr(20701)).ToArray().Count() >= tarhnv.ewqdju(6))
                                {
                                    return tarhgs.vgpkis(seed, key, context);
                                }
                                step = -11;
                                break;
                            case -115:
                                // This exit gives false when table entry 0 is zero and does not
                                // reach tarhgs.
                                return tarhnv.ewqdju(0) != 0;
                            default:
                                flow = -4;
                                continue;
                        }
                        break;
                    case -113:
                        flow = -29;
                        continue;
                    case -112:
                        step = tarhmv.lgyetx.tssvpw(102);
                        flow = -3;
                        continue;
                    case -111:
                        break;
                    default:
                        flow = tarhnq.vfiyhp(47);
                        continue;
                }
                // Common tail: step is XORed with table entry 544 and flow is reset, so the next
                // pass dispatches again.
                step ^= tarhnv.ewqdju(544);
                flow = tarhnq.vfiyhp(47);
            }
        }
        return tarhgs.vgpkis(seed, key, context);
    }
}
