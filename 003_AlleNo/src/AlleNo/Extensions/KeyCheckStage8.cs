/*
 * Ends the key chain. It salts the seed with the current clock millisecond and compares a combined
 * string with a formatted form of the seed. It then either runs a short loop that sets message and
 * returns a helper-derived verdict, or delegates to epdfiw.lqvymf. A static flag keeps the first
 * match for all later calls.
 */
using System;
namespace AlleNo.Extensions
{
    internal static class KeyCheckStage8
    {
        /// <summary>
        /// Shared by all calls. Once true it is never reset in this class, so later calls take the
        /// matched branch without comparing again.
        /// </summary>
        internal static bool matched;

        internal static bool Check(ulong seed, string key, epdflf context, out string message)
        {
            message = null;
            // DateTime.Now.Millisecond lies between 0 and 999, so the seed shifts by less than a
            // thousand depending on when the call happens. A seed near ulong.MaxValue wraps in an
            // unchecked context.
            seed += (ulong)DateTime.Now.Millisecond;
            string combined = seed.ToString() + string.Format(epdfnd.vyicfx(45612),
                (object)key, (object)context);
            if (!matched)
            {
                // An exact ordinal string match is required. It compares the seed's decimal text
                // followed by the formatted key and context with the seed formatted another way.
                matched = combined == seed.ToString(epdfnd.vyicfx(45525));
            }

            if (matched)
            {
                int step = epdfne.vyicga(672);
                int state = -6;
                // Exits only through the inner return. continue skips the state reset at the
                // bottom, while every path that breaks out of the switch reloads state from a
                // helper before the next pass.
                while (true)
                {
                    state ^= epdfne.vyicga(1086);
                    switch (state)
                    {
                        case -125:
                            state = epdfjs.dcdsnn(102);
                            continue;

                        case -124:
                            step = epdfne.vyicga(672);
                            state = -6;
                            continue;

                        case -123:
                            switch (step)
                            {
                                case 125:
                                    // message must already be set by the formatting case, or this
                                    // call throws. The result is not kept.
                                    message.Substring(epdfne.vyicga(0), message.Length - epdfne.vyicga(1));
                                    step = 1;
                                    break;

                                case 126:
                                    // Fills message from the context's text through a template.
                                    // For a class, the text comes from context's ToString.
                                    message = string.Format(epdfnd.vyicfx(45513), (object)context);
                                    step = epdfne.vyicga(1060);
                                    break;

                                case 127:
                                    step = 254;
                                    break;

                                case 128:
                                    // Returns a verdict from a helper value, with message as last
                                    // written.
                                    return epdfne.vyicga(1) != 0;

                                default:
                                    state = -8;
                                    continue;
                            }

                            step ^= epdfne.vyicga(77);
                            break;

                        case -122:
                            step ^= epdfne.vyicga(77);
                            break;
                    }

                    state = IronXL.Converters.NamespaceDoc.xokyfq(93);
                }
            }

            // Unmatched path. key and context go to epdfiw.lqvymf, whose result and message are
            // returned as they are.
            return epdfiw.lqvymf(key, context, out message);
        }
    }
}
