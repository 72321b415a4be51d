/*
 * Ends the bool chain that begins at vrdbrw.lokfpm. It adds the current millisecond to seed and
 * formats text and context into a string that follows the seed's digits. It compares that string
 * with the seed in another format, and a match sets the static flag. While the flag is set, a
 * nested dispatch loop formats a message from context and returns a bool from a looked-up number.
 * Otherwise the decision and message come from vrdbze.bqfatl.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class vrdbsa
    {
        /// <summary>
        /// Shared by all calls. This method only ever sets it to true, so after one match every
        /// later call here takes the loop branch whatever its input.
        /// </summary>
        internal static bool sphhcz;

        internal static bool pkuawi(ulong seed, string text, vrdcao context, out string message)
        {
            // Millisecond is 0 to 999, so seed grows by at most 999. In the default unchecked
            // context a seed near ulong.MaxValue would wrap.
            seed += (ulong)DateTime.Now.Millisecond;
            // string.Format renders a null text as empty and renders context through its ToString.
            var combined = seed.ToString() + string.Format(vrdccj.jwfycb(20117), (object)text, (object)context);
            if (!sphhcz)
            {
                sphhcz = combined == seed.ToString(vrdccj.jwfycb(19819));
            }

            if (sphhcz)
            {
                message = null;
                var step = vrdcck.jwfyce(7);
                var state = IronXL.Drawing.Position.gpqpnj(112);
                while (true)
                {
                    state ^= vrdcck.jwfyce(1023);
                    switch (state)
                    {
                        case -119:
                            state = -4;
                            continue;

                        case -118:
                            // A break here falls through to the shared step update below. The
                            // default's continue restarts the outer while loop, because a switch
                            // is not a loop.
                            switch (step)
                            {
                                case 114:
                                    message = string.Format(vrdccj.jwfycb(19817), (object)context);
                                    step = 2;
                                    break;

                                case 115:
                                    step = vrdcck.jwfyce(8);
                                    break;

                                case 116:
                                    message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                                    step = 3;
                                    break;

                                case 117:
                                    return vrdcck.jwfyce(1) != 0;

                                default:
                                    state = -2;
                                    continue;
                            }

                            step ^= vrdcck.jwfyce(837);
                            state = vrdcbt.wugriu(74);
                            continue;

                        case -117:
                            step = vrdcck.jwfyce(7);
                            state = IronXL.Drawing.Position.gpqpnj(112);
                            continue;

                        case -116:
                            step ^= vrdcck.jwfyce(837);
                            state = vrdcbt.wugriu(74);
                            continue;

                        default:
                            state = vrdcbt.wugriu(74);
                            continue;
                    }
                }
            }

            // This branch runs only while the static flag is still false.
            return vrdbze.bqfatl(text, context, out message);
        }
    }
}
