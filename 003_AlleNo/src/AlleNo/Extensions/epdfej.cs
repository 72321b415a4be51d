/*
 * Third reduction in the chain started by epdfeh.eebero: seed is reduced modulo vyicga(577),
 * optionally XORed, and passed with licenseKey and product to epdfek.vwcxqg. Under the threshold,
 * a route/step state machine runs, with route XORed by vyicga(87) on each pass. It formats
 * remainder into text, checks the length of text plus a suffix, and forwards on success or returns
 * a bool from vyicga(0).
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class epdfej
    {
        internal static bool ayvogp(ulong seed, string licenseKey, epdflf product)
        {
            string text = null;
            seed %= (ulong)epdfne.vyicga(577);
            if ((decimal)seed < epdfne.vyicga(53))
            {
                if (seed % (ulong)epdfne.vyicga(578) < (ulong)epdfne.vyicga(579))
                {
                    seed ^= (ulong)epdfne.vyicga(580);
                }
                ulong remainder = seed % (ulong)epdfne.vyicga(581);
                int step = epdfne.vyicga(1);
                int route = epdfng.vyichc(94);
                while (true)
                {
                    // Every assigned route is XORed with vyicga(87) before matching, so a literal
                    // like -7 lands on the label -7 ^ vyicga(87).
                    route ^= epdfne.vyicga(87);
                    switch (route)
                    {
                        case -140:
                            switch (step)
                            {
                                case 143:
                                    // Case -137 XORs step with vyicga(1099) again, undoing this,
                                    // so step becomes 30 when that case runs.
                                    step = 30 ^ epdfne.vyicga(1099);
                                    route = IronXL.Converters.NamespaceDoc.xokyfq(88);
                                    continue;
                                case 144:
                                    // text is first set here; until then string.Concat below reads
                                    // the null text as an empty string.
                                    text = remainder.ToString(epdfnd.vyicfx(48991));
                                    step = 0 ^ epdfne.vyicga(1099);
                                    route = IronXL.Converters.NamespaceDoc.xokyfq(88);
                                    continue;
                                case 145:
                                    // vwcxqg receives seed after the modulo and any XOR above.
                                    if (string.Concat(text, epdfnd.vyicfx(48979)).ToArray().Count() >= epdfne.vyicga(6))
                                    {
                                        return epdfek.vwcxqg(seed, licenseKey, product);
                                    }
                                    step = epdfne.vyicga(6) ^ epdfne.vyicga(1099);
                                    route = IronXL.Converters.NamespaceDoc.xokyfq(88);
                                    continue;
                                case 146:
                                    return epdfne.vyicga(0) != 0;
                            }
                            route = -7;
                            continue;
                        case -139:
                            route = -6;
                            continue;
                        case -138:
                            step = epdfne.vyicga(1);
                            route = epdfng.vyichc(94);
                            continue;
                        case -137:
                            step ^= epdfne.vyicga(1099);
                            route = IronXL.Converters.NamespaceDoc.xokyfq(88);
                            continue;
                        default:
                            route = IronXL.Converters.NamespaceDoc.xokyfq(88);
                            continue;
                    }
                }
            }
            // A seed not below the threshold forwards straight to vwcxqg.
            return epdfek.vwcxqg(seed, licenseKey, product);
        }
    }
}
