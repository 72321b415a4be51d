/*
 * Fourth link of the first chain, reached from tarhgp and forwarding to tarhgr.crwsps with an
 * unchanged key and context. Like the links before it, it reduces the seed, picks a route from a
 * bound, and optionally XORs the seed. It then runs a loop in which flow and step select cases
 * that format the remainder, check a combined length, return, or forward. The loop exits only by
 * returning, so every call ends in the next link or in a table-derived result.
 */
using System.Linq;

#nullable enable

namespace AlleNo.Extensions;

internal static class tarhgq
{
    internal static bool lyqqjj(ulong seed, string? key, tarhlw context)
    {
        string? text = null;
        // Throws DivideByZeroException if table entry 575 is zero.
        seed %= (ulong)tarhnv.ewqdju(575);
        int route;
        // Casting the seed to decimal avoids the unsupported ulong-versus-int comparison.
        if ((decimal)seed >= tarhnv.ewqdju(534))
        {
            route = 1;
        }
        else
        {
            route = 0;
        }
        if (route == 0)
        {
            // A residue below the threshold selects the XOR with table entry 578.
            if (seed % (ulong)tarhnv.ewqdju(576) < (ulong)tarhnv.ewqdju(577))
            {
                seed ^= (ulong)tarhnv.ewqdju(578);
            }
            // Holds the value that step case 120 formats into text.
            ulong remainder = seed % (ulong)tarhnv.ewqdju(579);
            int step = tarhnv.ewqdju(25);
            int flow = tarhnq.vfiyhp(60);
            while (true)
            {
                // The switch below sees flow only after this XOR, so the case labels match the
                // XORed value rather than the stored one.
                flow ^= tarhnv.ewqdju(1071);
                switch (flow)
                {
                    case -114:
                        flow = -31;
                        continue;
                    case -113:
                        switch (step)
                        {
                            case 120:
                                text = remainder.ToString(tarhnu.ewqdjr(20718));
                                step = 11;
                                break;
                            case 121:
                                // Before case 120 has assigned text, the null text adds nothing to
                                // the length being compared.
                                if ((text + tarhnu.ewqdjr(20716)).ToArray().Count() >= tarhnv.ewqdju(6))
                                {
                                    return tarhgr.crwsps(seed, key, context);
                                }
                                step = 9;
                                break;
                            case 122:
                                step = tarhnv.ewqdju(11);
                                break;
                            case 123:
                                // Returns false if table entry 0 is zero, without calling the next
                                // link.
                                return tarhnv.ewqdju(0) != 0;
                            default:
                                flow = -1;
                                continue;
                        }
                        break;
                    case -112:
                        step = tarhnv.ewqdju(25);
                        flow = tarhnq.vfiyhp(60);
                        continue;
                    case -111:
                        break;
                    default:
                        flow = tarhnq.vfiyhp(56);
                        continue;
                }
                // After a handled step or case -111, both state variables are re-derived here
                // before the loop repeats.
                step ^= tarhnv.ewqdju(1083);
                flow = tarhnq.vfiyhp(56);
            }
        }
        return tarhgr.crwsps(seed, key, context);
    }
}
