/*
 * Third link of the first chain: it reduces the seed, optionally XORs it, and forwards to
 * tarhgq.lyqqjj, either at once or from inside a state machine. The machine shares step and flow.
 * flow picks the outer case, and case -110 dispatches on step to format the remainder, test a
 * length, return, or call the next link. Every exit is a return, so callers always receive either
 * the next link's result or the table-derived false.
 */
using System.Linq;

#nullable enable

namespace AlleNo.Extensions;

internal static class tarhgp
{
    internal static bool xslqqm(ulong seed, string? key, tarhlw context)
    {
        string? text = null;
        // The modulus must be nonzero or the reduction throws.
        seed %= (ulong)tarhnv.ewqdju(571);
        int route;
        // The decimal cast makes the ulong-to-int comparison compile; seeds at or above the bound
        // skip the loop entirely.
        if ((decimal)seed >= tarhnv.ewqdju(475))
        {
            route = 1;
        }
        else
        {
            route = 0;
        }
        if (route == 0)
        {
            // The second modulus and its threshold come from table entries 417 and 572; a smaller
            // residue triggers the XOR below.
            if (seed % (ulong)tarhnv.ewqdju(417) < (ulong)tarhnv.ewqdju(572))
            {
                seed ^= (ulong)tarhnv.ewqdju(573);
            }
            // remainder is fixed here and formatted later by step case 115.
            ulong remainder = seed % (ulong)tarhnv.ewqdju(574);
            int step = tarhnv.ewqdju(5);
            int flow = -2;
            while (true)
            {
                flow ^= tarhnv.ewqdju(1100);
                switch (flow)
                {
                    case -110:
                        switch (step)
                        {
                            case 113:
                                // text is null before case 115 runs; concatenation then yields
                                // only the appended string, whose character count is compared with
                                // the table bound.
                                if ((text + tarhnu.ewqdjr(20666)).ToArray().Count() >= tarhnv.ewqdju(6))
                                {
                                    return tarhgq.lyqqjj(seed, key, context);
                                }
                                step = tarhnv.ewqdju(8);
                                break;
                            case 114:
                                step = 3;
                                break;
                            case 115:
                                text = remainder.ToString(tarhnu.ewqdjr(20616));
                                step = 0;
                                break;
                            case 116:
                                // This exit ignores seed and key and returns whether table entry 0
                                // is nonzero.
                                return tarhnv.ewqdju(0) != 0;
                            default:
                                flow = tarhnq.vfiyhp(53);
                                continue;
                        }
                        break;
                    case -109:
                        flow = -8;
                        continue;
                    case -108:
                        step = tarhnv.ewqdju(5);
                        flow = -2;
                        continue;
                    case -107:
                        break;
                    default:
                        flow = tarhnq.vfiyhp(50);
                        continue;
                }
                // Shared tail for handled steps and case -107: step is XORed with table entry 990
                // and flow is reset before the next pass.
                step ^= tarhnv.ewqdju(990);
                flow = tarhnq.vfiyhp(50);
            }
        }
        return tarhgq.lyqqjj(seed, key, context);
    }
}
