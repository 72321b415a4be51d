/*
 * Reduces seed, then decides in two state machines whether to forward seed, licenseKey and product
 * to epdfen.tfdiee or to return a bool from vyicga(0). The first loop may forward at once when
 * seed reaches a threshold, or else exits with scramble set or clear. The second fills message,
 * hashes a formatted remainder, and length-tests before forwarding. epdfel.skkqii calls this
 * inside a try and wraps any exception in a LicensingException.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// validate licenses
    /// </summary>
    ///
    internal static class epdfem
    {
        /// <summary>
        /// Validate License key
        /// </summary>
        ///
        internal static bool fbshpk(ulong seed, string licenseKey, epdflf product, out string message)
        {
            // hash stays 0 until case -131 runs, so a length test before then sees "0", one
            // character, plus the suffix.
            int hash = 0;
            message = string.Empty;
            // A zero divisor here would throw DivideByZeroException, which skkqii catches.
            seed %= (ulong)epdfne.vyicga(583);
            int route = epdfne.vyicga(7);
            bool scramble = false;
            bool searching = true;
            while (searching)
            {
                // route is XORed before each match, so a literal such as 2 selects the label 2 ^
                // vyicga(92).
                route ^= epdfne.vyicga(92);
                switch (route)
                {
                    case 138:
                        if (seed >= (ulong)epdfne.vyicga(584))
                        {
                            return epdfen.tfdiee(seed, licenseKey, product, out message);
                        }
                        route = 2;
                        break;
                    case 139:
                        route = 5;
                        break;
                    case 140:
                        if (seed % (ulong)epdfne.vyicga(443) >= (ulong)epdfne.vyicga(22))
                        {
                            // Exiting here leaves scramble false, so the XOR below is skipped.
                            searching = false;
                            break;
                        }
                        route = epdfne.vyicga(6);
                        break;
                    case 141:
                        scramble = true;
                        searching = false;
                        break;
                    default:
                        route = epdfne.vyicga(7);
                        break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)epdfne.vyicga(585);
            }
            // remainder is taken after the optional XOR, so it reflects the scrambled seed when
            // scramble was set.
            ulong remainder = seed % (ulong)epdfne.vyicga(586);
            int step = IronXL.Converters.NamespaceDoc.xokyfq(88);
            while (true)
            {
                step ^= epdfne.vyicga(565);
                switch (step)
                {
                    case -134:
                        step = -4;
                        break;
                    case -133:
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48942)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return epdfen.tfdiee(seed, licenseKey, product, out message);
                        }
                        step = -8;
                        break;
                    case -132:
                        message.Substring(epdfne.vyicga(0), message.Length - epdfne.vyicga(1));
                        step = -7;
                        break;
                    case -131:
                        hash = remainder.ToString(epdfnd.vyicfx(48933)).GetHashCode();
                        step = -3;
                        break;
                    case -130:
                        message = string.Format(epdfnd.vyicfx(48935), seed);
                        step = epdfng.vyichc(91);
                        break;
                    case -129:
                        // Returns false if vyicga(0) yields 0 and true otherwise, ending the chain
                        // here.
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = IronXL.Converters.NamespaceDoc.xokyfq(88);
                        break;
                }
            }
        }
    }
}
