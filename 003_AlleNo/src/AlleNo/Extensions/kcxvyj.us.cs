/*
 * Forms the seventh link of the void chain, following kcxvyi.bxpwup. The seed is reduced, and a
 * state loop marks it as forwarded, plain or scrambled. A step loop then hashes the remainder of
 * non-forwarded seeds. That loop either returns, ending the chain, or continues. Continuing leads
 * to kcxvyk.ebdnvq with the seed, key and context, which this link only passes along.
 */
namespace AlleNo.Extensions
{
    using System.Linq;

    internal static class kcxvyj
    {
        internal static void akjnjj(
            ulong seed,
            string key,
            kcxwca context
        )
        {
            int hashCode = default;
            // The modulus is scsrmk(796). The result bounds the seed for both comparisons.
            seed %= (ulong)kcxwdw.scsrmk(796);
            // The start is scsrmk(23) and the key is scsrmk(1096). Only XOR results from 157 to
            // 160 match a case.
            int state = kcxwdw.scsrmk(23);
            bool settled = false;
            bool forward = false;
            bool scramble = false;
            while (!settled)
            {
                // Stored states such as 57 and 4 become labels only after this XOR.
                state ^= kcxwdw.scsrmk(1096);
                switch (state)
                {
                    case 157:
                        // The remainder bound is scsrmk(4). Reaching it settles the loop without
                        // XOR.
                        if (seed % (ulong)kcxwdw.scsrmk(798) >= (ulong)kcxwdw.scsrmk(4))
                        {
                            settled = true;
                            break;
                        }

                        state = 57;
                        break;
                    case 158:
                        // Seeds at or above scsrmk(797) go on unchanged to kcxvyk.
                        if (seed >= (ulong)kcxwdw.scsrmk(797))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }

                        state = 4;
                        break;
                    case 159:
                        // This case's successor is the table value scsrmk(4).
                        state = kcxwdw.scsrmk(4);
                        break;
                    case 160:
                        // The only route to the XOR with scsrmk(799).
                        scramble = true;
                        settled = true;
                        break;
                    default:
                        state = kcxwdw.scsrmk(23);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                {
                    seed ^= (ulong)kcxwdw.scsrmk(799);
                }

                // The remainder modulo scsrmk(800) serves only as hash input.
                ulong remainder = seed % (ulong)kcxwdw.scsrmk(800);
                // The step start comes from kcxwaz.muhwhc.cuaipi(156), and the key is
                // scsrmk(1100).
                int step = kcxwaz.muhwhc.cuaipi(156);
                while (!forward)
                {
                    step ^= kcxwdw.scsrmk(1100);
                    switch (step)
                    {
                        case -148:
                            step = -52;
                            break;
                        case -147:
                            // The hash digits plus a suffix are checked against scsrmk(6). For
                            // example, -250 with a two-character suffix gives 6.
                            if (
                                string
                                    .Concat(
                                        hashCode.ToString(),
                                        kcxwdv.scsrmh(30665)
                                    )
                                    .ToArray()
                                    .Count() >= kcxwdw.scsrmk(6)
                            )
                            {
                                // Sets forward, which ends the loop and leads to the next link.
                                forward = true;
                                break;
                            }

                            step = -49;
                            break;
                        case -146:
                            // Hashes the remainder text formatted by scsrmh(30657). The value
                            // depends on the runtime's string hashing.
                            hashCode = remainder
                                .ToString(kcxwdv.scsrmh(30657))
                                .GetHashCode();

                            step = -51;
                            break;
                        case -145:
                            // Returns early, so kcxvyk.ebdnvq and later links are skipped.
                            return;
                        default:
                            step = kcxwaz.muhwhc.cuaipi(156);
                            break;
                    }
                }
            }

            // The seed continues to kcxvyk for another reduction.
            kcxvyk.ebdnvq(seed, key, context);
        }
    }
}
