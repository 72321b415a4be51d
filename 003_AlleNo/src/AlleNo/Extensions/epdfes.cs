/*
 * Seventh step of the chain: reduces seed modulo vyicga(608). A route loop XORed with vyicga(445)
 * can then forward early to epdfet.tgstri, stop unscrambled, or set scramble. After the optional
 * XOR, a step loop XORed with vyicga(1102), starting from vyicga(25), formats message, hashes
 * remainder, and forwards on a length test or returns a bool from vyicga(0).
 */
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// validate licenses
    /// </summary>
    ///
    internal static class epdfes
    {
        /// <summary>
        /// Validate License key
        /// </summary>
        ///
        internal static bool jtmbdx(ulong seed, string licenseKey, epdflf product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            // Modulo bounds seed below vyicga(608); a zero value throws DivideByZeroException.
            seed %= (ulong)epdfne.vyicga(608);
            int route = epdfjs.dcdsnn(89);
            bool scramble = false;
            bool searching = true;
            while (searching)
            {
                route ^= epdfne.vyicga(445);
                switch (route)
                {
                    case -134:
                        route = IronXL.Converters.NamespaceDoc.xokyfq(83);
                        break;
                    case -133:
                        // Success leaves scramble false; failure stores -12, which is matched on
                        // the next pass as -12 ^ vyicga(445).
                        if (seed % (ulong)epdfne.vyicga(610) >= (ulong)epdfne.vyicga(5))
                        {
                            searching = false;
                            break;
                        }
                        route = -12;
                        break;
                    case -132:
                        // Forwards before scramble, so tgstri gets the seed as reduced above.
                        if (seed >= (ulong)epdfne.vyicga(609))
                        {
                            return epdfet.tgstri(seed, licenseKey, product, out message);
                        }
                        route = -14;
                        break;
                    case -131:
                        scramble = true;
                        searching = false;
                        break;
                    default:
                        route = epdfjs.dcdsnn(89);
                        break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)epdfne.vyicga(611);
            }
            // remainder follows any XOR and stays below vyicga(612).
            ulong remainder = seed % (ulong)epdfne.vyicga(612);
            int step = epdfne.vyicga(25);
            while (true)
            {
                step ^= epdfne.vyicga(1102);
                switch (step)
                {
                    case 133:
                        step = 13;
                        break;
                    case 134:
                        message.Substring(epdfne.vyicga(0), message.Length - epdfne.vyicga(1));
                        step = 2;
                        break;
                    case 135:
                        hash = remainder.ToString(epdfnd.vyicfx(48616)).GetHashCode();
                        step = epdfne.vyicga(1);
                        break;
                    case 136:
                        message = string.Format(epdfnd.vyicfx(48620), seed);
                        step = 14;
                        break;
                    case 137:
                        // Before case 135 assigns hash, the digits counted are "0", one character.
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48540)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return epdfet.tgstri(seed, licenseKey, product, out message);
                        }
                        step = 0;
                        break;
                    case 138:
                        // Returns without forwarding; message holds whatever the loop last
                        // assigned.
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdfne.vyicga(25);
                        break;
                }
            }
        }
    }
}
