/*
 * Adds the current millisecond to the seed and folds a formatted stamp into the static pdegst
 * flag. If the flag is set, the answer comes from a nested state machine; otherwise the call is
 * delegated to fbusgg.knljeu. This method never clears pdegst, so once it is true every later call
 * here takes the state-machine path.
 */
#pragma warning disable
using System;

namespace AlleNo.Extensions
{
    internal static class fbusdn
    {
        internal static bool ruirbf(ulong seed, string key, fbusic reason, out string message)
        {
            // Millisecond is 0 to 999, so a seed of 5 at 250 ms becomes 255. ulong addition wraps
            // silently on overflow in an unchecked context.
            seed += (ulong)DateTime.Now.Millisecond;
            var stamp = seed.ToString() + string.Format(fbusjy.bbmefj(30812), key, reason);

            // Short-circuit OR: the string comparison is evaluated only while pdegst is still
            // false, and a true value is kept.
            pdegst = pdegst || stamp == seed.ToString(fbusjy.bbmefj(30786));

            if (pdegst)
            {
                message = null;
                var inner = fbusjg.aneguo(88);
                var outer = 27;

                while (true)
                {
                    outer ^= fbusjz.bbmefm(881);
                    switch (outer)
                    {
                        case 115:
                            // A break here leaves only the inner switch, so the two lines after it
                            // then run. The default branch uses continue, which skips those lines
                            // and starts the next outer pass.
                            switch (inner)
                            {
                                case -111:
                                    message = string.Format(fbusjy.bbmefj(30784), reason);
                                    inner = -26;
                                    break;

                                case -110:
                                    inner = fbusiz.ppdfcp.qfdkqn(80);
                                    break;

                                case -109:
                                    message.Substring(fbusjz.bbmefm(0), message.Length - fbusjz.bbmefm(1));
                                    inner = -31;
                                    break;

                                case -108:
                                    // message starts as null in this branch and is written only in
                                    // case -111, so it is still null here if that case never ran.
                                    return fbusjz.bbmefm(1) != 0;

                                default:
                                    outer = 24;
                                    continue;
                            }

                            inner ^= fbusjz.bbmefm(1018);
                            outer = fbusjz.bbmefm(484);
                            break;

                        case 116:
                            outer = 25;
                            break;

                        case 117:
                            inner = fbusjg.aneguo(88);
                            outer = 27;
                            break;

                        case 118:
                            inner ^= fbusjz.bbmefm(1018);
                            outer = fbusjz.bbmefm(484);
                            break;

                        default:
                            outer = fbusjz.bbmefm(484);
                            break;
                    }
                }
            }

            return fbusgg.knljeu(key, reason, out message);
        }


        /// <summary>
        /// Static, so its value carries over between calls for the life of the application domain
        /// and is shared by every caller of ruirbf.
        /// </summary>
        internal static bool pdegst = default;
    }
}
