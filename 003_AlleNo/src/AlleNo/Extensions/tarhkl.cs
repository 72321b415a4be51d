/*
 * Reduces the seed, optionally XORs it, and spins a local step/state loop. The outcome is either
 * an early bool return or a fall-through to tarhkm.piyxpl with the reduced seed, key and product.
 * key and product pass through untouched.
 */
#nullable enable
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class tarhkl
{
    internal static bool ykcsns(ulong seed, string? key, tarhlw product)
    {
        var text = string.Empty;
        seed %= (ulong)tarhnv.ewqdju(989);
        // Only seeds below this bound after the modulo enter the loop block. The decimal cast lets
        // the ulong be compared with an int.
        if ((decimal)seed < tarhnv.ewqdju(990))
        {
            if (seed % (ulong)tarhnv.ewqdju(991) < (ulong)tarhnv.ewqdju(977))
            {
                seed ^= (ulong)tarhnv.ewqdju(992);
            }
            var num = seed % (ulong)tarhnv.ewqdju(993);
            var state = tarhnq.vfiyhp(70);
            var step = 9;
            var running = true;
            while (running)
            {
                // Cases 110 and 113 show the two patterns. One resets step and state and then
                // continues; the other XORs state and breaks to the bottom reassignment.
                step ^= tarhnv.ewqdju(544);
                switch (step)
                {
                case 110:
                    state = tarhnq.vfiyhp(70);
                    step = 9;
                    continue;
                case 111:
                    step = 23;
                    continue;
                case 112:
                    switch (state)
                    {
                    case -117:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(text + tarhnu.ewqdjr(20252))) >= tarhnv.ewqdju(6))
                        {
                            running = false;
                            continue;
                        }
                        state = -2;
                        break;
                    case -116:
                        // Formatting num with a looked-up format string fills text, which the
                        // length check then tests.
                        text = num.ToString(tarhnu.ewqdjr(20331));
                        state = tarhnq.vfiyhp(68);
                        break;
                    case -115:
                        state = -3;
                        break;
                    case -114:
                        return tarhnv.ewqdju(0) != 0;
                    default:
                        step = 22;
                        continue;
                    }
                    state ^= tarhnv.ewqdju(1026);
                    break;
                case 113:
                    state ^= tarhnv.ewqdju(1026);
                    break;
                }
                step = tarhnv.ewqdju(11);
            }
        }
        return tarhkm.piyxpl(seed, key, product);
    }
}
