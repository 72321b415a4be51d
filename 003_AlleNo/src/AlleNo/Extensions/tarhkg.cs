/*
 * Folds the seed with a modulo, optionally XORs it, then runs a step/state loop that changes only
 * its own locals before handing the reduced seed, key and product to tarhkh.gfpjfu. Inside the
 * loop one state branch returns a bool directly, which ends the chain early.
 */
#nullable enable
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class tarhkg
{
    internal static bool qoohjv(ulong seed, string? key, tarhlw product)
    {
        var text = string.Empty;
        seed %= (ulong)tarhnv.ewqdju(968);
        // The decimal cast makes the ulong-to-int comparison legal in C#, and a reduced seed at or
        // above this bound skips the loop entirely.
        if ((decimal)seed < tarhnv.ewqdju(969))
        {
            if (seed % (ulong)tarhnv.ewqdju(481) < (ulong)tarhnv.ewqdju(7))
            {
                seed ^= (ulong)tarhnv.ewqdju(970);
            }
            var num = seed % (ulong)tarhnv.ewqdju(971);
            var state = tarhnv.ewqdju(10);
            var step = -13;
            var running = true;
            while (running)
            {
                // Each pass XORs step with a lookup value and dispatches on it. Cases that end in
                // continue skip the step reassignment at the bottom.
                step ^= tarhnv.ewqdju(1097);
                switch (step)
                {
                case -106:
                    switch (state)
                    {
                    case 120:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(text + tarhnu.ewqdjr(20355))) >= tarhnv.ewqdju(6))
                        {
                            // With running cleared, continue ends the loop and control falls
                            // through to the forward call.
                            running = false;
                            continue;
                        }
                        state = 23;
                        break;
                    case 121:
                        state = 21;
                        break;
                    case 122:
                        text = num.ToString(tarhnu.ewqdjr(20368));
                        state = 20;
                        break;
                    case 123:
                        return tarhnv.ewqdju(0) != 0;
                    default:
                        step = tarhmv.lgyetx.tssvpw(102);
                        continue;
                    }
                    state ^= tarhnv.ewqdju(1102);
                    break;
                case -105:
                    step = -3;
                    continue;
                case -104:
                    state = tarhnv.ewqdju(10);
                    step = -13;
                    continue;
                case -103:
                    state ^= tarhnv.ewqdju(1102);
                    break;
                }
                step = tarhnq.vfiyhp(70);
            }
        }
        return tarhkh.gfpjfu(seed, key, product);
    }
}
