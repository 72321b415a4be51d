/*
 * Second reduction in the chain started by epdfeh.eebero, using its own divisors from
 * epdfne.vyicga, after which seed, licenseKey and product go to epdfej.ayvogp. Below the
 * threshold, route is XORed with vyicga(1099) on each pass to pick a case. The inner switch on
 * step formats the remainder into text, tests the length of text plus a suffix, and forwards on
 * success or returns a bool from vyicga(0).
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class epdfei
    {
        internal static bool rwgbst(ulong seed, string licenseKey, epdflf product)
        {
            string text = null;
            // Bounds seed below vyicga(573); a zero divisor throws DivideByZeroException.
            seed %= (ulong)epdfne.vyicga(573);
            if ((decimal)seed < epdfne.vyicga(50))
            {
                if (seed % (ulong)epdfne.vyicga(574) < (ulong)epdfne.vyicga(546))
                {
                    // The XOR runs before remainder is taken, so remainder reflects the scrambled
                    // seed when this branch ran.
                    seed ^= (ulong)epdfne.vyicga(575);
                }
                ulong remainder = seed % (ulong)epdfne.vyicga(576);
                int step = epdfne.vyicga(6);
                int route = -23;
                while (true)
                {
                    route ^= epdfne.vyicga(1099);
                    switch (route)
                    {
                        case -139:
                            step = epdfne.vyicga(6);
                            route = -23;
                            continue;
                        case -138:
                            route = -25;
                            continue;
                        case -137:
                            switch (step)
                            {
                                case 138:
                                    // A null text counts as empty in string.Concat, so only the
                                    // suffix length counts before case 139 runs.
                                    if (string.Concat(text, epdfnd.vyicfx(49029)).ToArray().Count() >= epdfne.vyicga(6))
                                    {
                                        return epdfej.ayvogp(seed, licenseKey, product);
                                    }
                                    // step is stored XORed with vyicga(1102) so that case -136,
                                    // XORing again, restores 5, since (5 ^ k) ^ k = 5.
                                    step = 5 ^ epdfne.vyicga(1102);
                                    route = epdeyt.vyleen(108);
                                    continue;
                                case 139:
                                    text = remainder.ToString(epdfnd.vyicfx(48987));
                                    step = 2 ^ epdfne.vyicga(1102);
                                    route = epdeyt.vyleen(108);
                                    continue;
                                case 140:
                                    step = 4 ^ epdfne.vyicga(1102);
                                    route = epdeyt.vyleen(108);
                                    continue;
                                case 141:
                                    return epdfne.vyicga(0) != 0;
                            }
                            route = epdeyt.vyleen(114);
                            continue;
                        case -136:
                            step ^= epdfne.vyicga(1102);
                            route = epdeyt.vyleen(108);
                            continue;
                        default:
                            route = epdeyt.vyleen(108);
                            continue;
                    }
                }
            }
            return epdfej.ayvogp(seed, licenseKey, product);
        }
    }
}
