/*
 * Reduces the seed modulo a lookup, may XOR it, and runs the local step/state loop. It then calls
 * tarhkl.ykcsns, unless a state branch has already returned.
 */
#nullable enable
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class tarhkk
{
    internal static bool vphkfg(ulong seed, string? key, tarhlw product)
    {
        var text = string.Empty;
        seed %= (ulong)tarhnv.ewqdju(984);
        // Comparing through decimal avoids the ulong/int operator ambiguity. Reduced seeds not
        // below this value skip the loop.
        if ((decimal)seed < tarhnv.ewqdju(40))
        {
            if (seed % (ulong)tarhnv.ewqdju(985) < (ulong)tarhnv.ewqdju(986))
            {
                seed ^= (ulong)tarhnv.ewqdju(987);
            }
            // num is derived only to build text.
            var num = seed % (ulong)tarhnv.ewqdju(988);
            var state = tarhnv.ewqdju(748);
            var step = -30;
            var running = true;
            while (running)
            {
                // Each pass XORs step with a lookup value before switching, so the value stored in
                // step is never compared directly.
                step ^= tarhnv.ewqdju(640);
                switch (step)
                {
                case -111:
                    step = -25;
                    continue;
                case -110:
                    switch (state)
                    {
                    case 111:
                        state = 1;
                        break;
                    case 112:
                        text = num.ToString(tarhnu.ewqdjr(20282));
                        state = 31;
                        break;
                    case 113:
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(text + tarhnu.ewqdjr(20280))) >= tarhnv.ewqdju(6))
                        {
                            running = false;
                            continue;
                        }
                        // If text is too short, state moves on and the loop continues; nothing
                        // here alters seed.
                        state = 28;
                        break;
                    case 114:
                        return tarhnv.ewqdju(0) != 0;
                    default:
                        step = -27;
                        continue;
                    }
                    state ^= tarhnv.ewqdju(964);
                    break;
                case -109:
                    state = tarhnv.ewqdju(748);
                    step = -30;
                    continue;
                case -108:
                    state ^= tarhnv.ewqdju(964);
                    break;
                }
                step = tarhbi.oyvfhk(85);
            }
        }
        return tarhkl.ykcsns(seed, key, product);
    }
}
