/*
 * Sixth step of the chain: seed is reduced modulo vyicga(603). A route loop XORed with
 * vyicga(775), starting from NamespaceDoc.xokyfq(93), can forward early to epdfes.jtmbdx, end
 * unscrambled, or set scramble. A step loop XORed with vyicga(1099) then formats message, hashes
 * remainder, and forwards after a length test or returns a bool from vyicga(0).
 */
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// validate licenses
    /// </summary>
    ///
    internal static class epdfer
    {
        /// <summary>
        /// Validate License key
        /// </summary>
        ///
        internal static bool pnqcsn(ulong seed, string licenseKey, epdflf product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            seed %= (ulong)epdfne.vyicga(603);
            int route = IronXL.Converters.NamespaceDoc.xokyfq(93);
            bool scramble = false;
            bool searching = true;
            while (searching)
            {
                // Each pass XORs before matching, so literals such as -8 and -2 are indirect
                // targets.
                route ^= epdfne.vyicga(775);
                switch (route)
                {
                    case -142:
                        route = -8;
                        break;
                    case -141:
                        // A seed at or above vyicga(604) forwards with message still empty.
                        if (seed >= (ulong)epdfne.vyicga(604))
                        {
                            return epdfes.jtmbdx(seed, licenseKey, product, out message);
                        }
                        route = -2;
                        break;
                    case -140:
                        // Meeting vyicga(7) with seed modulo vyicga(605) exits with scramble
                        // false.
                        if (seed % (ulong)epdfne.vyicga(605) >= (ulong)epdfne.vyicga(7))
                        {
                            searching = false;
                            break;
                        }
                        route = -1;
                        break;
                    case -139:
                        scramble = true;
                        searching = false;
                        break;
                    default:
                        route = IronXL.Converters.NamespaceDoc.xokyfq(93);
                        break;
                }
            }
            if (scramble)
            {
                // The XOR changes seed for both remainder and any later forward.
                seed ^= (ulong)epdfne.vyicga(606);
            }
            ulong remainder = seed % (ulong)epdfne.vyicga(607);
            int step = epdfne.vyicga(1);
            while (true)
            {
                step ^= epdfne.vyicga(1099);
                switch (step)
                {
                    case 143:
                        step = epdfne.vyicga(32);
                        break;
                    case 144:
                        hash = remainder.ToString(epdfnd.vyicfx(48672)).GetHashCode();
                        step = 3;
                        break;
                    case 145:
                        message = string.Format(epdfnd.vyicfx(48601), seed);
                        step = 2;
                        break;
                    case 146:
                        // Length test: hash -1 gives "-1", two characters, which are added to the
                        // suffix length and compared with vyicga(6).
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48586)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return epdfes.jtmbdx(seed, licenseKey, product, out message);
                        }
                        step = 0;
                        break;
                    case 147:
                        message.Substring(epdfne.vyicga(0), message.Length - epdfne.vyicga(1));
                        step = 5;
                        break;
                    case 148:
                        // The result here rests solely on vyicga(0), with no further use of
                        // licenseKey.
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdfne.vyicga(1);
                        break;
                }
            }
        }
    }
}
