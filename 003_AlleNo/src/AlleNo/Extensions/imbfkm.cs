/*
 * Either answers a key and kind request itself or defers to imbfnf.rhccju. It first mixes the
 * current millisecond into the seed. A static flag, once set by a string comparison, routes every
 * later call through a nested state loop that fills message from kind and returns a looked-up
 * bool.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class imbfkm
    {
        /// <summary>
        /// Shared across all calls and assigned only while false, so once true it stays true for
        /// the life of the process.
        /// </summary>
        internal static bool vmbfux;
        internal static bool xmehcy(ulong seed,
            string key, imbfpe kind, out string message)
        {
            // DateTime.Now.Millisecond is 0 to 999, so the same seed can give different text on
            // different calls. For example, a seed of 5 at 250 ms becomes 255.
            seed += (ulong)System.DateTime.Now.Millisecond;
            string text = seed.ToString() + string.Format(imbfrc.jichon(5894), key, kind);
            if (!vmbfux)
            {
                vmbfux = text == seed.ToString(imbfrc.jichon(6120));
            }
            if (vmbfux)
            {
                message = null;
                int step = imbfdp.iuugxj(97);
                int state = imbfqj.uhcbvp(79);
                while (true)
                {
                    state ^= imbfrd.jichoq(33);
                    switch (state)
                    {
                        case -111:
                            state = -30;
                            continue;
                        case -110:
                            switch (step)
                            {
                                case -113:
                                    message = string.Format(imbfrc.jichon(6122), kind);
                                    step = -2;
                                    break;
                                case -112:
                                    step = -1;
                                    break;
                                case -111:
                                    message.Substring(imbfrd.jichoq(0), message.Length - imbfrd.jichoq(1));
                                    step = imbfdp.iuugxj(94);
                                    break;
                                case -110:
                                    return imbfrd.jichoq(1) != 0;
                                default:
                                    state = -32;
                                    continue;
                            }
                            // Reached only after a matched inner case. The default arm uses
                            // continue, which skips both this XOR and the state reset below.
                            step ^= imbfrd.jichoq(34);
                            break;
                        case -109:
                            step = imbfdp.iuugxj(97);
                            state = imbfqj.uhcbvp(79);
                            continue;
                        case -108:
                            step ^= imbfrd.jichoq(34);
                            break;
                    }
                    state = imbfoq.gwvfer(115);
                }
            }
            return imbfnf.rhccju(key, kind, out message);
        }
    }
}
