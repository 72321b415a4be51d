/*
 * Ends the first chain. It mixes the current millisecond into the seed and builds a string from
 * the seed, licenseKey and the seed's hash code. A static flag is set once that string equals
 * another formatting of the seed. While the flag is set, the method returns from a state-switch
 * loop. Otherwise it hands only licenseKey and product to vtthui.frdbpr, so the seed goes no
 * further.
 */
using System;

namespace AlleNo.Extensions;

internal static class vtthpw
{
    /// <summary>
    /// Shared by every call in the process. This method only ever changes it from false to true, so
    /// after one match the comparison is skipped on all later calls.
    /// </summary>
    internal static bool jeejui;

    internal static bool ydedbp(ulong seed, string licenseKey, vtthwh product)
    {
        string text = null;
        // Millisecond lies between 0 and 999. Two calls with the same incoming seed can therefore
        // work on seeds that differ by up to 999, for example 40 becoming 40 or 1039.
        seed += (uint)DateTime.Now.Millisecond;
        // The decimal text of the seed is followed by a looked-up pattern filled with licenseKey
        // and the seed's hash code.
        string stamp = seed.ToString() + string.Format(vtthyf.xmfnpq(31538), licenseKey, seed.GetHashCode());
        if (!jeejui)
        {
            jeejui = (stamp == seed.ToString(vtthyf.xmfnpq(31532)));
        }
        if (jeejui)
        {
            int step = vtthyg.xmfnpt(7);
            int state = 15;
            while (true)
            {
                state ^= vtthyg.xmfnpt(31);
                switch (state)
                {
                case 84:
                    switch (step)
                    {
                    case 91:
                        step = 3;
                        break;
                    case 92:
                        // text is written only in this step, from the seed's hash code formatted
                        // with a looked-up pattern.
                        text = string.Format(vtthyf.xmfnpq(31534), seed.GetHashCode());
                        step = 5;
                        break;
                    case 93:
                        text.Substring(vtthyg.xmfnpt(0), text.Length - vtthyg.xmfnpt(1));
                        step = 6;
                        break;
                    case 94:
                        // The loop's only return. Whenever jeejui is set, the method ends here and
                        // vtthui.frdbpr is not called.
                        return vtthyg.xmfnpt(1) != 0;
                    default:
                        state = 13;
                        continue;
                    }
                    step ^= vtthyg.xmfnpt(31);
                    break;
                case 85:
                    step = vtthyg.xmfnpt(7);
                    state = 15;
                    continue;
                case 86:
                    state = vtthyg.xmfnpt(16);
                    continue;
                case 87:
                    step ^= vtthyg.xmfnpt(31);
                    break;
                }
                state = vtthyg.xmfnpt(20);
            }
        }
        return vtthui.frdbpr(licenseKey, product);
    }
}
