/*
 * Ninth step of the chain: reduces seed modulo vyicga(617). A route loop XORed with vyicga(445)
 * can forward early to epdfev.ccylrl, stop unscrambled, or set scramble. After the optional XOR, a
 * step loop XORed with vyicga(87) formats message, hashes remainder, and forwards on a length test
 * or returns a bool from vyicga(0).
 */
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// validate licenses
    /// </summary>
    ///
    internal static class epdfeu
    {
        /// <summary>
        /// Validate License key
        /// </summary>
        ///
        internal static bool oaeqfq(ulong seed, string licenseKey, epdflf product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            seed %= (ulong)epdfne.vyicga(617);
            // The start value repeats in the default case, so an unmatched route restarts the
            // loop's sequence.
            int route = epdfjs.dcdsnn(102);
            bool scramble = false;
            bool searching = true;
            while (searching)
            {
                route ^= epdfne.vyicga(445);
                switch (route)
                {
                    case -140:
                        // Exits unscrambled when seed modulo vyicga(619) reaches vyicga(5).
                        if (seed % (ulong)epdfne.vyicga(619) >= (ulong)epdfne.vyicga(5))
                        {
                            searching = false;
                            break;
                        }
                        route = -2;
                        break;
                    case -139:
                        route = -4;
                        break;
                    case -138:
                        // A seed at or above vyicga(618) forwards immediately with message empty.
                        if (seed >= (ulong)epdfne.vyicga(618))
                        {
                            return epdfev.ccylrl(seed, licenseKey, product, out message);
                        }
                        route = epdeyt.vyleen(124);
                        break;
                    case -137:
                        scramble = true;
                        searching = false;
                        break;
                    default:
                        route = epdfjs.dcdsnn(102);
                        break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)epdfne.vyicga(620);
            }
            // remainder reflects any XOR and lies below vyicga(235).
            ulong remainder = seed % (ulong)epdfne.vyicga(235);
            int step = epdfne.vyicga(1);
            while (true)
            {
                step ^= epdfne.vyicga(87);
                switch (step)
                {
                    case 141:
                        // hash.ToString() of 0 is "0", so before case 142 runs the count is one
                        // plus the suffix length.
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48550)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return epdfev.ccylrl(seed, licenseKey, product, out message);
                        }
                        step = 0;
                        break;
                    case 142:
                        hash = remainder.ToString(epdfnd.vyicfx(48477)).GetHashCode();
                        step = 2;
                        break;
                    case 143:
                        message = string.Format(epdfnd.vyicfx(48479), seed);
                        step = 31;
                        break;
                    case 144:
                        message.Substring(epdfne.vyicga(0), message.Length - epdfne.vyicga(1));
                        step = 29;
                        break;
                    case 145:
                        step = 30;
                        break;
                    case 146:
                        // Returns a result from vyicga(0) alone, ending the chain here.
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdfne.vyicga(1);
                        break;
                }
            }
        }
    }
}
