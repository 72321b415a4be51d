/*
 * Forms the ninth link of the void chain, called from kcxvyk.ebdnvq. A state loop settles the
 * reduced seed into forward, plain or scrambled. Forward goes straight to kcxvym.ftxfgy. Otherwise
 * the seed is optionally XORed and a step loop hashes its remainder. That loop either returns,
 * cutting off every later link, or sets forward and continues.
 */
namespace AlleNo.Extensions
{
    using System.Linq;

    internal static class kcxvyl
    {
        internal static void dyqcat(
            ulong seed,
            string key,
            kcxwca context
        )
        {
            int hashCode = default;
            // The modulus is scsrmk(805), and the thresholds act on the reduced seed.
            seed %= (ulong)kcxwdw.scsrmk(805);
            // The start is scsrmk(5) and the key is scsrmk(580). Labels 152 to 155 must come out
            // of their XOR.
            int state = kcxwdw.scsrmk(5);
            bool settled = false;
            bool forward = false;
            bool scramble = false;
            while (!settled)
            {
                // Every pass XORs first, so the stored values 1 and 0 are pre-XOR.
                state ^= kcxwdw.scsrmk(580);
                switch (state)
                {
                    case 152:
                        // Seeds at or above scsrmk(806) are forwarded to kcxvym untouched.
                        if (seed >= (ulong)kcxwdw.scsrmk(806))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }

                        // On a failed threshold, the successor is the table value scsrmk(6).
                        state = kcxwdw.scsrmk(6);
                        break;
                    case 153:
                        // The remainder bound is scsrmk(8). Reaching it settles without XOR.
                        if (seed % (ulong)kcxwdw.scsrmk(555) >= (ulong)kcxwdw.scsrmk(8))
                        {
                            settled = true;
                            break;
                        }

                        state = 1;
                        break;
                    case 154:
                        state = 0;
                        break;
                    case 155:
                        // This is the only path to the XOR with scsrmk(807).
                        scramble = true;
                        settled = true;
                        break;
                    default:
                        state = kcxwdw.scsrmk(5);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                {
                    seed ^= (ulong)kcxwdw.scsrmk(807);
                }

                // The remainder modulo scsrmk(808) only shapes the hash input.
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(808);
                int step = kcxwdw.scsrmk(549);
                while (!forward)
                {
                    // Steps start from scsrmk(549) and XOR with scsrmk(536).
                    step ^= kcxwdw.scsrmk(536);
                    switch (step)
                    {
                        case 159:
                            step = 0;
                            break;
                        case 160:
                            // Compares the hash's character count plus a suffix with scsrmk(6).
                            // For example, -4 with four suffix characters gives 6.
                            if (
                                string
                                    .Concat(
                                        hashCode.ToString(),
                                        kcxwdv.scsrmh(30642)
                                    )
                                    .ToArray()
                                    .Count() >= kcxwdw.scsrmk(6)
                            )
                            {
                                // This break exits only the switch; forward then ends the loop.
                                forward = true;
                                break;
                            }

                            step = kcxwdw.scsrmk(1054);
                            break;
                        case 161:
                            // Hashes the remainder formatted by scsrmh(30619), subject to the
                            // runtime's string hashing.
                            hashCode = remainder
                                .ToString(kcxwdv.scsrmh(30619))
                                .GetHashCode();

                            step = 63;
                            break;
                        case 162:
                            // Returns early; kcxvym.ftxfgy and later links never run.
                            return;
                        default:
                            step = kcxwdw.scsrmk(549);
                            break;
                    }
                }
            }

            // The seed moves on to kcxvym, which reduces it again.
            kcxvym.ftxfgy(seed, key, context);
        }
    }
}
