/*
 * Folds the seed with a looked-up modulus, XORs it when a second remainder is small, and runs a
 * local step/state machine. It then hands the result, with the key and product, to tarhkt.wilrhb.
 * Here both step and state start from lookups rather than literals.
 */
#nullable enable
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class tarhks
{
    internal static bool kucmig(ulong seed, string? key, tarhlw product)
    {
        var text = string.Empty;
        seed %= (ulong)tarhnv.ewqdju(1015);
        // The decimal cast lets the folded ulong be compared with an int. If this test fails,
        // control skips directly to the forward call.
        if ((decimal)seed < tarhnv.ewqdju(1016))
        {
            if (seed % (ulong)tarhnv.ewqdju(934) < (ulong)tarhnv.ewqdju(853))
            {
                seed ^= (ulong)tarhnv.ewqdju(1017);
            }
            var num = seed % (ulong)tarhnv.ewqdju(1018);
            var state = tarhnv.ewqdju(7);
            var step = tarhnv.ewqdju(5);
            var running = true;
            while (running)
            {
                // Cases 116 and 117 only redirect or reset. Case 115 handles state, and case 118
                // XORs state before falling to the bottom.
                step ^= tarhnv.ewqdju(1103);
                switch (step)
                {
                case 115:
                    switch (state)
                    {
                    case 111:
                        text = num.ToString(tarhnu.ewqdjr(20014));
                        state = tarhnv.ewqdju(50);
                        break;
                    case 112:
                        state = 27;
                        break;
                    case 113:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(text + tarhnu.ewqdjr(20010))) >= tarhnv.ewqdju(6))
                        {
                            // Leaves the loop through the while test, with text long enough and
                            // seed unchanged.
                            running = false;
                            continue;
                        }
                        state = 25;
                        break;
                    case 114:
                        return tarhnv.ewqdju(0) != 0;
                    default:
                        step = 1;
                        continue;
                    }
                    state ^= tarhnv.ewqdju(1100);
                    break;
                case 116:
                    step = 0;
                    continue;
                case 117:
                    state = tarhnv.ewqdju(7);
                    step = tarhnv.ewqdju(5);
                    continue;
                case 118:
                    state ^= tarhnv.ewqdju(1100);
                    break;
                }
                step = tarhnv.ewqdju(23);
            }
        }
        // This call is reached either after the loop finishes or when the fold test fails.
        return tarhkt.wilrhb(seed, key, product);
    }
}
