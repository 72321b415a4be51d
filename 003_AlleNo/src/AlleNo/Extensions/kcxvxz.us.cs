/*
 * Forms the second link of the bool chain, called with the seed from kcxvxy. It reduces the seed
 * by its own modulus and sorts it in a state loop. That loop either forwards the seed at once or
 * settles, with or without an XOR, into a step loop. The step loop may format result, hash the
 * remainder, return a bool early, or fall through. Each fall-through ends by passing the seed, key
 * and context on to kcxvya.ucvpyu.
 */
namespace AlleNo.Extensions
{
    using System.Linq;

    internal static class kcxvxz
    {
        /// <summary>
        /// The out result is set to null at the start. It is later replaced either by the format
        /// case or by whatever the next link writes.
        /// </summary>
        internal static bool mfymep(
            ulong seed,
            string key,
            kcxwca context,
            out string result
        )
        {
            result = null;
            int hashCode = default;
            // This modulus (scsrmk(766)) differs from the previous link's. So the seed arriving
            // here is reduced again before this link's thresholds apply.
            seed %= (ulong)kcxwdw.scsrmk(766);
            // The start state and the XOR key scsrmk(548) together decide which case matches on
            // the first pass.
            int state = kcxwdw.scsrmk(394);
            bool settled = false;
            bool forward = false;
            bool scramble = false;
            while (!settled)
            {
                // Every pass XORs the state before dispatch. A stored value such as 63 or 62
                // therefore selects the case whose label equals that value XOR the key.
                state ^= kcxwdw.scsrmk(548);
                switch (state)
                {
                    case 160:
                        // At or above scsrmk(767), the seed skips the step loop entirely and goes
                        // unchanged to the next link.
                        if (seed >= (ulong)kcxwdw.scsrmk(767))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }

                        state = kcxwdw.scsrmk(1054);
                        break;
                    case 161:
                        // Reaching the remainder bound settles the loop without scrambling, so the
                        // step loop hashes the seed as reduced.
                        if (seed % (ulong)kcxwdw.scsrmk(296) >= (ulong)kcxwdw.scsrmk(5))
                        {
                            settled = true;
                            break;
                        }

                        state = 63;
                        break;
                    case 162:
                        state = 62;
                        break;
                    case 163:
                        // This is the only path that XORs the seed with scsrmk(768) before the
                        // remainder is taken.
                        scramble = true;
                        settled = true;
                        break;
                    default:
                        // Unknown states restart from the same start value, so this loop ends only
                        // through one of the three settling cases.
                        state = kcxwdw.scsrmk(394);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                {
                    seed ^= (ulong)kcxwdw.scsrmk(768);
                }

                // The remainder modulus comes from scsrmk(301). A zero there would throw before
                // the step loop starts.
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(301);
                int step = kcxwdw.scsrmk(35);
                while (!forward)
                {
                    // The step loop has its own XOR key, scsrmk(653). Its labels overlap
                    // numerically with the state loop's, but they match different stored values.
                    step ^= kcxwdw.scsrmk(653);
                    switch (step)
                    {
                        case 152:
                            // Formats the seed, after any XOR, into result using a table format
                            // string.
                            result = string.Format(
                                kcxwdv.scsrmh(30511),
                                seed
                            );

                            step = 15;
                            break;
                        case 153:
                            result.Substring(
                                kcxwdw.scsrmk(0),
                                result.Length - kcxwdw.scsrmk(1)
                            );

                            step = 11;
                            break;
                        case 154:
                            // The hash depends on the runtime's string hashing, and the remainder
                            // text is shaped by a table format.
                            hashCode = remainder
                                .ToString(kcxwdv.scsrmh(30494))
                                .GetHashCode();

                            step = kcxwdw.scsrmk(24);
                            break;
                        case 155:
                            // The sign of the hash matters: a negative hash adds one character.
                            // For example, -7 followed by a two-character suffix counts 4.
                            if (
                                string
                                    .Concat(
                                        hashCode.ToString(),
                                        kcxwdv.scsrmh(30473)
                                    )
                                    .ToArray()
                                    .Count() >= kcxwdw.scsrmk(6)
                            )
                            {
                                // Sets forward so the while condition ends the loop. The break
                                // here exits only the switch.
                                forward = true;
                                break;
                            }

                            step = 14;
                            break;
                        case 156:
                            step = 10;
                            break;
                        case 157:
                            // Ends this link early. The result is true unless scsrmk(0) returns
                            // zero, and later links are not called.
                            return kcxwdw.scsrmk(0) != 0;
                        default:
                            step = kcxwdw.scsrmk(35);
                            break;
                    }
                }
            }

            // Passes on the seed reduced by this link, and possibly XORed. The next link reduces
            // it again with its own modulus.
            return kcxvya.ucvpyu(seed, key, context, out result);
        }
    }
}
