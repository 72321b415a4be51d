/*
 * Eighth step of the chain: seed is reduced modulo vyicga(613). A route loop XORed with
 * vyicga(1099), starting from epdeyt.vyleen(119), can forward early to epdfeu.oaeqfq, stop
 * unscrambled, or set scramble. After the optional XOR, a step loop with the same start and XOR
 * formats message, hashes remainder, and forwards on a length test or returns a bool from
 * vyicga(0).
 */
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// validate licenses
    /// </summary>
    ///
    internal static class epdfet
    {
        /// <summary>
        /// Validate License key
        /// </summary>
        ///
        internal static bool tgstri(ulong seed, string licenseKey, epdflf product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            seed %= (ulong)epdfne.vyicga(613);
            int route = epdeyt.vyleen(119);
            bool scramble = false;
            bool searching = true;
            while (searching)
            {
                // Both loops XOR with vyicga(1099) and start from vyleen(119), so their first
                // match is the same label.
                route ^= epdfne.vyicga(1099);
                switch (route)
                {
                    case -140:
                        route = epdeyt.vyleen(123);
                        break;
                    case -139:
                        // seed modulo vyicga(315) against vyicga(4) decides; meeting it exits
                        // without scrambling.
                        if (seed % (ulong)epdfne.vyicga(315) >= (ulong)epdfne.vyicga(4))
                        {
                            searching = false;
                            break;
                        }
                        route = -26;
                        break;
                    case -138:
                        // Forwards before scramble and remainder, with message still empty.
                        if (seed >= (ulong)epdfne.vyicga(614))
                        {
                            return epdfeu.oaeqfq(seed, licenseKey, product, out message);
                        }
                        route = -28;
                        break;
                    case -137:
                        scramble = true;
                        searching = false;
                        break;
                    default:
                        route = epdeyt.vyleen(119);
                        break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)epdfne.vyicga(615);
            }
            // Uses the seed after any XOR, with divisor vyicga(616).
            ulong remainder = seed % (ulong)epdfne.vyicga(616);
            int step = epdeyt.vyleen(119);
            while (true)
            {
                step ^= epdfne.vyicga(1099);
                switch (step)
                {
                    case -139:
                        message = string.Format(epdfnd.vyicfx(48521), seed);
                        step = -24;
                        break;
                    case -138:
                        hash = remainder.ToString(epdfnd.vyicfx(48572)).GetHashCode();
                        step = -23;
                        break;
                    case -137:
                        step = -26;
                        break;
                    case -136:
                        // hash 0 contributes "0", one character; a nine-digit negative hash
                        // contributes ten.
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48574)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return epdfeu.oaeqfq(seed, licenseKey, product, out message);
                        }
                        step = -28;
                        break;
                    case -135:
                        message.Substring(epdfne.vyicga(0), message.Length - epdfne.vyicga(1));
                        // Step here comes from epdeyx.rbuorz(137) and is still XORed with
                        // vyicga(1099) before matching.
                        step = epdeyx.rbuorz(137);
                        break;
                    case -134:
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdeyt.vyleen(119);
                        break;
                }
            }
        }
    }
}
