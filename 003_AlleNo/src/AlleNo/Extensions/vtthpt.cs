/*
 * Second link of the chain. It applies its own modulus, threshold and optional XOR mask to the
 * seed and then continues to vtthpu.fdmrjv, either at once or from inside a state-switch loop. The
 * loop works like the one in vtthps but uses different lookup indices and case keys: every way out
 * is a return, and a step matching no inner case sends state through the reset assignment and
 * around again.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vtthpt
{
    internal static bool jkvsrt(ulong seed, string licenseKey, vtthwh product)
    {
        string text = null;
        seed %= (ulong)vtthyg.xmfnpt(572);
        if ((decimal)seed < vtthyg.xmfnpt(545))
        {
            // The mask is applied only when the remainder falls below the second threshold. Seeds
            // passing both tests therefore reach the next link altered, and the rest do not.
            if (seed % (ulong)vtthyg.xmfnpt(573) < (ulong)vtthyg.xmfnpt(574))
            {
                seed ^= (ulong)vtthyg.xmfnpt(575);
            }
            ulong remainder = seed % (ulong)vtthyg.xmfnpt(576);
            int step = vtthyg.xmfnpt(16);
            int state = 9;
            while (true)
            {
                state ^= vtthyg.xmfnpt(47);
                switch (state)
                {
                case 82:
                    state = 14;
                    continue;
                case 83:
                    step = vtthyg.xmfnpt(16);
                    state = 9;
                    continue;
                case 84:
                    switch (step)
                    {
                    case 87:
                        step = vtthyg.xmfnpt(1);
                        break;
                    case 88:
                        // text is set only here. If the length test runs before this step, text is
                        // still null and counts as an empty string.
                        text = remainder.ToString(vtthyf.xmfnpq(31423));
                        step = 15;
                        break;
                    case 89:
                        if (string.Concat(text, vtthyf.xmfnpq(31417)).ToArray().Count() >= vtthyg.xmfnpt(6))
                        {
                            return vtthpu.fdmrjv(seed, licenseKey, product);
                        }
                        step = 12;
                        break;
                    case 90:
                        // This return ends the chain early, with the result of xmfnpt(0) != 0.
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        state = 15;
                        continue;
                    }
                    step ^= vtthyg.xmfnpt(515);
                    break;
                case 85:
                    step ^= vtthyg.xmfnpt(515);
                    break;
                }
                state = vtthyg.xmfnpt(28);
            }
        }
        return vtthpu.fdmrjv(seed, licenseKey, product);
    }
}
