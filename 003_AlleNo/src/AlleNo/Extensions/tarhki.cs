/*
 * Sits between tarhkh.gfpjfu and tarhkj.ilkjdb and follows the same shape: a modulo reduction of
 * the seed, an optional XOR, then a loop whose step and state are both XOR-scrambled on each pass.
 * Only the reduced seed reaches the next link, not the loop's string or counters.
 */
#nullable enable
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class tarhki
{
    internal static bool qcwkcc(ulong seed, string? key, tarhlw product)
    {
        var text = string.Empty;
        seed %= (ulong)tarhnv.ewqdju(976);
        // Seeds at or above this bound bypass the loop and go straight to the forward call. The
        // decimal cast avoids mixing ulong with int.
        if ((decimal)seed < tarhnv.ewqdju(977))
        {
            if (seed % (ulong)tarhnv.ewqdju(524) < (ulong)tarhnv.ewqdju(562))
            {
                seed ^= (ulong)tarhnv.ewqdju(978);
            }
            // num feeds only the formatted text, so it has no effect on the value forwarded.
            var num = seed % (ulong)tarhnv.ewqdju(979);
            var state = tarhnq.vfiyhp(51);
            var step = 1;
            var running = true;
            while (running)
            {
                step ^= tarhnv.ewqdju(1071);
                switch (step)
                {
                case 107:
                    step = tarhnv.ewqdju(7);
                    continue;
                case 108:
                    switch (state)
                    {
                    case -110:
                        text = num.ToString(tarhnu.ewqdjr(20423));
                        state = tarhnq.vfiyhp(56);
                        break;
                    case -109:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(text + tarhnu.ewqdjr(20421))) >= tarhnv.ewqdju(6))
                        {
                            running = false;
                            continue;
                        }
                        state = -26;
                        break;
                    case -108:
                        state = -25;
                        break;
                    case -107:
                        // This is the one exit that stops the chain here, returning whether
                        // ewqdju(0) is nonzero.
                        return tarhnv.ewqdju(0) != 0;
                    default:
                        step = 2;
                        continue;
                    }
                    state ^= tarhnv.ewqdju(508);
                    break;
                case 109:
                    state = tarhnq.vfiyhp(51);
                    step = 1;
                    continue;
                case 110:
                    state ^= tarhnv.ewqdju(508);
                    break;
                }
                step = tarhnv.ewqdju(6);
            }
        }
        return tarhkj.ilkjdb(seed, key, product);
    }
}
