/*
 * Receives the seed from the previous link and adds the current millisecond. It compares a
 * combined string with a formatted form of the seed and latches the result in the static gmaseu
 * flag. While the flag is set, a nested state machine runs, sets the message from the context, and
 * can return a table-derived boolean. Otherwise control drops the seed and calls vtthui.frdbpq
 * with only the key, context and out message.
 */
using AlleNo.Extensions;
using Microsoft.CodeAnalysis;
using System;

namespace AlleNo.Extensions
{
    internal static class vtthrp
    {
        /// <summary>
        /// This method only ever sets the flag to true, so once it is set, every later call in the
        /// process takes the state-machine branch.
        /// </summary>
        internal static bool gmaseu;

        /// <summary>
        /// The seed value does not reach vtthui.frdbpq; only the key and context are passed there.
        /// </summary>
        internal static bool rmpcbb(ulong seed, string key, vtthwh context, out string message)
        {
            message = null;
            // DateTime.Now.Millisecond is 0 to 999, so the seed rises by that amount. For example,
            // seed 10 at 250 ms becomes 260, and the same input can give different results on
            // different calls.
            seed += (ulong)DateTime.Now.Millisecond;
            // The combined text is the seed's decimal digits followed by a table-formatted
            // rendering of the key and context.
            string combined = seed.ToString() + string.Format(vtthyf.xmfnpq(28741), key, context);
            if (!gmaseu)
            {
                // The flag turns true only if the combined text equals the seed formatted with a
                // table string. The check is skipped once the flag is already true.
                gmaseu = combined == seed.ToString(vtthyf.xmfnpq(28727));
            }
            if (gmaseu)
            {
                int step = vtthyg.xmfnpt(55);
                int state = -8;
                while (true)
                {
                    state ^= vtthyg.xmfnpt(960);
                    // The state is XORed with a mask each pass. A step value from 86 to 89 in case
                    // -90 runs one action, and then both step and state are XORed to pick the next
                    // case.
                    switch (state)
                    {
                    case -90:
                        {
                            bool advance = true;
                            switch (step)
                            {
                            case 86:
                                step = 1;
                                break;
                            case 87:
                                message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                                step = vtthyg.xmfnpt(16);
                                break;
                            case 88:
                                // The message is formatted from the context alone; the key and
                                // seed are not used here.
                                message = string.Format(vtthyf.xmfnpq(28721), context);
                                step = 0;
                                break;
                            case 89:
                                // This is the only return inside the loop. It yields a
                                // table-derived boolean with the message possibly set by case 88.
                                return vtthyg.xmfnpt(1) != 0;
                            default:
                                advance = false;
                                state = EmbeddedAttribute.mxdyxb(51);
                                break;
                            }
                            if (advance)
                            {
                                step ^= vtthyg.xmfnpt(495);
                                state = EmbeddedAttribute.mxdyxb(70);
                            }
                            break;
                        }
                    case -89:
                        state = -10;
                        break;
                    case -88:
                        // This resets step to its start value and sends the state back to -8
                        // before the next XOR.
                        step = vtthyg.xmfnpt(55);
                        state = -8;
                        break;
                    case -87:
                        step ^= vtthyg.xmfnpt(495);
                        state = EmbeddedAttribute.mxdyxb(70);
                        break;
                    default:
                        state = EmbeddedAttribute.mxdyxb(70);
                        break;
                    }
                }
            }
            // This runs only while the flag is false, passing the key, context and out message to
            // vtthui.frdbpq.
            return vtthui.frdbpq(key, context, out message);
        }
    }
}
