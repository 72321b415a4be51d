/*
 * Final stage of the chain. It mixes the seed with the current millisecond and the key and updates
 * a process-wide latch from that text. It then either runs a loop that returns a fixed result or
 * hands key and context to vtthui.frdbps.
 */
namespace AlleNo.Extensions;

internal static class vtthuh
{
    /// <summary>
    /// Static latch shared by all calls. It is only assigned while false, so once set it stays true
    /// for the life of the process.
    /// </summary>
    internal static bool autowi;

    internal static bool smgtjt(ulong seed, string key, vtthwh context)
    {
        string text2 = null;
        // Adding DateTime.Now.Millisecond makes the seed, and so text, differ from call to call
        // for the same input.
        seed += (ulong)System.DateTime.Now.Millisecond;
        string text = string.Concat(seed.ToString(), string.Format(vtthyf.xmfnpq(3073), (object)key, (object)seed.GetHashCode()));
        if (!autowi)
            autowi = text == seed.ToString(vtthyf.xmfnpq(3315));
        // The loop below leaves only through its single return, so once autowi is true,
        // vtthui.frdbps is never reached.
        if (autowi)
        {
            int step = IronXL.RangeAddress.qrqttx(48);
            int state = 11;
            while (true)
            {
                state ^= vtthyg.xmfnpt(495);
                switch (state)
                {
                case 89:
                    switch (step)
                    {
                    case -81:
                        text2.Substring(vtthyg.xmfnpt(0), text2.Length - vtthyg.xmfnpt(1));
                        step = vtthkb.jvhemn(77);
                        break;
                    case -80:
                        step = -24;
                        break;
                    case -79:
                        text2 = string.Format(vtthyf.xmfnpq(3325), (object)seed.GetHashCode());
                        step = -9;
                        break;
                    case -78:
                        return vtthyg.xmfnpt(1) != 0;
                    default:
                        state = vtthyg.xmfnpt(42);
                        continue;
                    }
                    step ^= vtthyg.xmfnpt(31);
                    break;
                case 90:
                    step = IronXL.RangeAddress.qrqttx(48);
                    state = 11;
                    continue;
                case 91:
                    state = 12;
                    continue;
                case 92:
                    step ^= vtthyg.xmfnpt(31);
                    break;
                }
                state = vtthyg.xmfnpt(16);
            }
        }
        return vtthui.frdbps(key, context);
    }
}
