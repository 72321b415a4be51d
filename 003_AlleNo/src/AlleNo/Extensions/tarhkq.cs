/*
 * Applies the chain's fold and XOR to the seed, then loops over a step/state machine that works on
 * local text. It ends either by returning a bool from inside the loop or by passing the folded
 * seed, key and product to tarhkr.fqvlcp.
 */
#nullable enable
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class tarhkq
{
    internal static bool aydmtp(ulong seed, string? key, tarhlw product)
    {
        var text = string.Empty;
        seed %= (ulong)tarhnv.ewqdju(1009);
        // decimal is used so the ulong and int sides compare without ambiguity. A folded seed at
        // or above this bound skips the loop.
        if ((decimal)seed < tarhnv.ewqdju(819))
        {
            // When this remainder is below the threshold the mask is XORed in; otherwise the
            // folded value is used as it is.
            if (seed % (ulong)tarhnv.ewqdju(141) < (ulong)tarhnv.ewqdju(561))
            {
                seed ^= (ulong)tarhnv.ewqdju(1010);
            }
            var num = seed % (ulong)tarhnv.ewqdju(1011);
            var state = tarhnv.ewqdju(0);
            var step = 29;
            var running = true;
            while (running)
            {
                step ^= tarhnv.ewqdju(508);
                switch (step)
                {
                case 107:
                    switch (state)
                    {
                    case 118:
                        state = 14;
                        break;
                    case 119:
                        // Reaching the length threshold ends the loop, while a shorter text moves
                        // state on.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(text + tarhnu.ewqdjr(20201))) >= tarhnv.ewqdju(6))
                        {
                            running = false;
                            continue;
                        }
                        state = 1;
                        break;
                    case 120:
                        text = num.ToString(tarhnu.ewqdjr(20166));
                        state = tarhnv.ewqdju(33);
                        break;
                    case 121:
                        return tarhnv.ewqdju(0) != 0;
                    default:
                        step = 31;
                        continue;
                    }
                    state ^= tarhnv.ewqdju(544);
                    break;
                case 108:
                    state = tarhnv.ewqdju(0);
                    step = 29;
                    continue;
                case 109:
                    // This case only redirects: it sets step and continues without touching state.
                    step = tarhnv.ewqdju(748);
                    continue;
                case 110:
                    state ^= tarhnv.ewqdju(544);
                    break;
                }
                step = tarhnv.ewqdju(111);
            }
        }
        return tarhkr.fqvlcp(seed, key, product);
    }
}
