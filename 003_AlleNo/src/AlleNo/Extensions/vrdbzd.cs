/*
 * Mixes the current millisecond into the seed and builds a string from the seed, the text and the
 * seed's hash, then compares it with a formatted form of the seed. The outcome is kept in the
 * static flag tqcqch, so once a call sets it, later calls skip the comparison. When the flag is
 * set, the method runs a state loop whose only exit returns whether vrdcck.jwfyce(1) is nonzero.
 * Otherwise it calls vrdbze.bqfato with only text and context, dropping the seed.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vrdbzd
    {
        /// <summary>
        /// tqcqch is shared by every call in the process. This class sets it only while it is
        /// false, so once true it stays true here.
        /// </summary>
        internal static bool tqcqch;

        internal static bool ievcvu(ulong seed, string text, vrdcao context)
        {
            string formatted = default(string);
            // DateTime.Now.Millisecond is 0 to 999, so the same incoming seed can give up to 1000
            // different values depending on when the call happens.
            seed += (ulong)DateTime.Now.Millisecond;
            string composed = string.Concat(seed.ToString(), string.Format(vrdccj.jwfycb(21184), text, seed.GetHashCode()));
            if (!tqcqch)
            {
                tqcqch = composed == seed.ToString(vrdccj.jwfycb(21206));
            }
            if (tqcqch)
            {
                int selector = IronXL.Drawing.Position.gpqpnj(113);
                int state = -22;
                while (true)
                {
                    state ^= vrdcck.jwfyce(704);
                    switch (state)
                    {
                        case -113:
                            state = vrdcbt.wugriu(80);
                            continue;
                        case -112:
                            selector = IronXL.Drawing.Position.gpqpnj(113);
                            state = -22;
                            continue;
                        case -111:
                            switch (selector)
                            {
                                case -113:
                                    formatted.Substring(vrdcck.jwfyce(0), formatted.Length - vrdcck.jwfyce(1));
                                    selector = IronXL.Drawing.Position.gpqpnj(111);
                                    break;
                                case -112:
                                    formatted = string.Format(vrdccj.jwfycb(21204), seed.GetHashCode());
                                    selector = -11;
                                    break;
                                case -111:
                                    selector = -21;
                                    break;
                                case -110:
                                    return vrdcck.jwfyce(1) != 0;
                                default:
                                    state = -24;
                                    continue;
                            }
                            selector ^= vrdcck.jwfyce(965);
                            state = IronXL.Drawing.Position.gpqpnj(110);
                            continue;
                        case -110:
                            selector ^= vrdcck.jwfyce(965);
                            state = IronXL.Drawing.Position.gpqpnj(110);
                            continue;
                        default:
                            state = IronXL.Drawing.Position.gpqpnj(110);
                            continue;
                    }
                }
            }
            return vrdbze.bqfato(text, context);
        }
    }
}
