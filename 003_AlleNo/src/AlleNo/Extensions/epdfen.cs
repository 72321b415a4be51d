/*
 * Second step of the chain from epdfem.fbshpk, with the same two-phase shape. seed is reduced
 * modulo vyicga(587), and a route loop XORed with vyicga(565) can forward early to epdfeo.wgnjmd
 * or set scramble. After the optional XOR, a step loop XORed with vyicga(92) formats message,
 * hashes the remainder, and forwards or returns a bool from vyicga(0).
 */
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// validate licenses
    /// </summary>
    ///
    internal static class epdfen
    {
        /// <summary>
        /// Validate License key
        /// </summary>
        ///
        internal static bool tfdiee(ulong seed, string licenseKey, epdflf product, out string message)
        {
            // Starts at 0, so hash.ToString() is "0" until case 140 reassigns it.
            int hash = 0;
            message = string.Empty;
            seed %= (ulong)epdfne.vyicga(587);
            int route = epdfng.vyichc(84);
            bool scramble = false;
            bool searching = true;
            while (searching)
            {
                route ^= epdfne.vyicga(565);
                switch (route)
                {
                    case -137:
                        // Early exit: a seed at or above vyicga(588) forwards before scramble or
                        // remainder are computed.
                        if (seed >= (ulong)epdfne.vyicga(588))
                        {
                            return epdfeo.wgnjmd(seed, licenseKey, product, out message);
                        }
                        route = -1;
                        break;
                    case -136:
                        route = epdfjs.dcdsnn(96);
                        break;
                    case -135:
                        // When this holds, the loop ends with scramble false; otherwise route -4
                        // is stored and XORed on the next pass.
                        if (seed % (ulong)epdfne.vyicga(535) >= (ulong)epdfne.vyicga(8))
                        {
                            searching = false;
                            break;
                        }
                        route = -4;
                        break;
                    case -134:
                        scramble = true;
                        searching = false;
                        break;
                    default:
                        route = epdfng.vyichc(84);
                        break;
                }
            }
            if (scramble)
            {
                // Applied after the loop, so the early-forward check above saw the unscrambled
                // seed.
                seed ^= (ulong)epdfne.vyicga(589);
            }
            ulong remainder = seed % (ulong)epdfne.vyicga(458);
            int step = epdfne.vyicga(5);
            while (true)
            {
                step ^= epdfne.vyicga(92);
                switch (step)
                {
                    case 136:
                        message.Substring(epdfne.vyicga(0), message.Length - epdfne.vyicga(1));
                        step = 3;
                        break;
                    case 137:
                        step = epdfne.vyicga(16);
                        break;
                    case 138:
                        message = string.Format(epdfnd.vyicfx(48893), seed);
                        step = 6;
                        break;
                    case 139:
                        // Counts the characters of hash's digits plus the suffix; e.g. hash -12
                        // gives "-12", three characters, plus the suffix length.
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48877)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return epdfeo.wgnjmd(seed, licenseKey, product, out message);
                        }
                        step = 4;
                        break;
                    case 140:
                        hash = remainder.ToString(epdfnd.vyicfx(48868)).GetHashCode();
                        step = 5;
                        break;
                    case 141:
                        // Returning here leaves message as whatever the step loop last assigned,
                        // string.Empty or the formatted seed.
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdfne.vyicga(5);
                        break;
                }
            }
        }
    }
}
