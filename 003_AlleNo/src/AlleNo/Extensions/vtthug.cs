/*
 * Eighth stage and the last of the uniform ones. It passes the reduced seed, key and context to
 * vtthuh.smgtjt, where the seed is first combined with the clock.
 */
namespace AlleNo.Extensions;

internal static class vtthug
{
    internal static bool iwbfwq(ulong seed, string key, vtthwh context)
    {
        seed %= (ulong)(long)vtthyg.xmfnpt(1045);
        if ((decimal)seed < vtthyg.xmfnpt(1046))
        {
            // The XOR can move the seed above the modulus just applied, so the value forwarded is
            // not guaranteed to stay below it.
            if (seed % (ulong)(long)vtthyg.xmfnpt(756) < (ulong)(long)vtthyg.xmfnpt(1047))
            {
                seed ^= (ulong)vtthyg.xmfnpt(1048);
            }
            ulong num = seed % (ulong)(long)vtthyg.xmfnpt(1049);
            string text = null;
            // step starts as xmfnpt(6), the same value the length check compares against.
            int step = vtthyg.xmfnpt(6);
            int state = -32;
            // Any pass that matches no case falls to the assignment after the switch, which sets
            // state from vtthkb.jvhemn(81) for the next XOR.
            while (true)
            {
                state ^= vtthyg.xmfnpt(1083);
                switch (state)
                {
                case -79:
                    step = vtthyg.xmfnpt(6);
                    state = -32;
                    continue;
                case -78:
                    switch (step)
                    {
                    case 88:
                        text = num.ToString(vtthyf.xmfnpq(3114));
                        step = 2;
                        break;
                    case 89:
                        if (string.Concat(text, vtthyf.xmfnpq(3092)).Length >= vtthyg.xmfnpt(6))
                        {
                            return vtthuh.smgtjt(seed, key, context);
                        }
                        step = 0;
                        break;
                    case 90:
                        step = 1;
                        break;
                    case 91:
                        // Returns before vtthuh.smgtjt runs, so its static flag is not touched on
                        // this path.
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        state = -27;
                        continue;
                    }
                    step ^= vtthyg.xmfnpt(1081);
                    break;
                case -77:
                    state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(53);
                    continue;
                case -76:
                    step ^= vtthyg.xmfnpt(1081);
                    break;
                }
                state = vtthkb.jvhemn(81);
            }
        }
        return vtthuh.smgtjt(seed, key, context);
    }
}
