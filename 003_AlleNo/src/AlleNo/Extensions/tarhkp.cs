/*
 * Reduces the seed modulo a lookup, may XOR it, and runs the usual local step/state loop. It then
 * calls tarhkq.aydmtp with the reduced seed, unless the loop has already returned.
 */
#nullable enable
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class tarhkp
{
    internal static bool ldfwru(ulong seed, string? key, tarhlw product)
    {
        var text = string.Empty;
        seed %= (ulong)tarhnv.ewqdju(1006);
        // Only folded seeds under this bound enter the block. The decimal cast makes the ulong
        // comparable with the int lookup.
        if ((decimal)seed < tarhnv.ewqdju(47))
        {
            if (seed % (ulong)tarhnv.ewqdju(33) < (ulong)tarhnv.ewqdju(419))
            {
                seed ^= (ulong)tarhnv.ewqdju(1007);
            }
            var num = seed % (ulong)tarhnv.ewqdju(1008);
            var state = tarhnq.vfiyhp(50);
            var step = 10;
            var running = true;
            while (running)
            {
                // Each iteration unmasks step by XOR, then does one of four things: redirects
                // step, resets step and state, works on state, or just XORs state.
                step ^= tarhnv.ewqdju(1083);
                switch (step)
                {
                case 117:
                    step = 7;
                    continue;
                case 118:
                    state = tarhnq.vfiyhp(50);
                    step = 10;
                    continue;
                case 119:
                    switch (state)
                    {
                    case -111:
                        state = tarhnq.vfiyhp(57);
                        break;
                    case -110:
                        // text is the only thing num influences, and only the length check reads
                        // it.
                        text = num.ToString(tarhnu.ewqdjr(20104));
                        state = -8;
                        break;
                    case -109:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(text + tarhnu.ewqdjr(20118))) >= tarhnv.ewqdju(6))
                        {
                            running = false;
                            continue;
                        }
                        state = -1;
                        break;
                    case -108:
                        return tarhnv.ewqdju(0) != 0;
                    default:
                        step = 4;
                        continue;
                    }
                    // After a handled state, the state XOR runs and break drops to the step
                    // reassignment below.
                    state ^= tarhnv.ewqdju(1100);
                    break;
                case 120:
                    state ^= tarhnv.ewqdju(1100);
                    break;
                }
                step = tarhnv.ewqdju(8);
            }
        }
        return tarhkq.aydmtp(seed, key, product);
    }
}
