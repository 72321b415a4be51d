/*
 * Last link of the first chain before tarhle.ivhpfc. It adds the current millisecond to the seed
 * and builds a stamp from the seed, the key and the seed's hash. A static flag records whether
 * that stamp ever matched a formatted seed. While the flag is set, a state machine runs whose only
 * exit returns whether table entry 1 is nonzero. Otherwise the key and context go to
 * tarhle.ivhpfc.
 */
using System;

#nullable enable

namespace AlleNo.Extensions;

internal static class tarhgs
{
    /// <summary>
    /// Shared across all calls. It is written only while it is false, so once set it stays true for
    /// the life of the process, and later calls take the state-machine route.
    /// </summary>
    internal static bool yktcis;

    internal static bool vgpkis(ulong seed, string? key, tarhlw context)
    {
        string? text = null;
        // Adds 0 to 999 (DateTime.Now.Millisecond), so the same input seed can give a different
        // stamp on each call; ulong addition wraps in an unchecked context.
        seed += (ulong)DateTime.Now.Millisecond;
        // A null key is formatted as an empty string. ulong.GetHashCode folds the high and low 32
        // bits, so a seed of 5 hashes to 5.
        string stamp = seed.ToString() + string.Format(tarhnu.ewqdjr(20523), key, seed.GetHashCode());
        if (((!yktcis) ? 1u : 0u) != 0)
        {
            // The comparison runs only until it first succeeds.
            yktcis = stamp == seed.ToString(tarhnu.ewqdjr(20537));
        }
        int route;
        if (yktcis)
        {
            route = 0;
        }
        else
        {
            route = 1;
        }
        if (route == 0)
        {
            int step = tarhaz.svywcj(87);
            int flow = 4;
            while (true)
            {
                flow ^= tarhnv.ewqdju(1100);
                switch (flow)
                {
                    case 108:
                        switch (step)
                        {
                            case -111:
                                // text starts as null and is given a value only in this case.
                                text = string.Format(tarhnu.ewqdjr(20487), seed.GetHashCode());
                                step = -28;
                                break;
                            case -110:
                                _ = text.Substring(tarhnv.ewqdju(0), text.Length - tarhnv.ewqdju(1));
                                step = -30;
                                break;
                            case -109:
                                step = tarhaz.svywcj(76);
                                break;
                            case -108:
                                // The only exit from the loop; the result depends on table entry 1
                                // alone.
                                return tarhnv.ewqdju(1) != 0;
                            default:
                                flow = 5;
                                continue;
                        }
                        break;
                    case 109:
                        flow = tarhnv.ewqdju(4);
                        continue;
                    case 110:
                        step = tarhaz.svywcj(87);
                        flow = 4;
                        continue;
                    case 111:
                        break;
                    default:
                        flow = tarhnv.ewqdju(23);
                        continue;
                }
                step ^= tarhnv.ewqdju(640);
                flow = tarhnv.ewqdju(23);
            }
        }
        // Reached only when the flag is false, and then seed is not passed on.
        return tarhle.ivhpfc(key, context);
    }
}
