/*
 * Fifth step of the chain: seed is reduced modulo vyicga(599). A route loop XORed with vyicga(445)
 * either forwards early to epdfer.pnqcsn when seed reaches vyicga(600), ends without scrambling,
 * or sets scramble. After the optional XOR, a step loop XORed with vyicga(1101) formats message,
 * hashes remainder, and forwards or returns a bool from vyicga(0).
 */
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// validate licenses
    /// </summary>
    ///
    internal static class epdfeq
    {
        /// <summary>
        /// Validate License key
        /// </summary>
        ///
        internal static bool yrieyo(ulong seed, string licenseKey, epdflf product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            seed %= (ulong)epdfne.vyicga(599);
            // The first label matched is vyicga(7) XOR vyicga(445); the default case resets route
            // to vyicga(7).
            int route = epdfne.vyicga(7);
            bool scramble = false;
            bool searching = true;
            while (searching)
            {
                route ^= epdfne.vyicga(445);
                switch (route)
                {
                    case 140:
                        // Here the modulo divisor is vyicga(601) and the bound is vyicga(5),
                        // unlike the earlier steps.
                        if (seed % (ulong)epdfne.vyicga(601) >= (ulong)epdfne.vyicga(5))
                        {
                            searching = false;
                            break;
                        }
                        route = 6;
                        break;
                    case 141:
                        // Reaching vyicga(600) forwards at once, before scramble or remainder
                        // exist.
                        if (seed >= (ulong)epdfne.vyicga(600))
                        {
                            return epdfer.pnqcsn(seed, licenseKey, product, out message);
                        }
                        route = 5;
                        break;
                    case 142:
                        route = epdfne.vyicga(16);
                        break;
                    case 143:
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
                seed ^= (ulong)epdfne.vyicga(602);
            }
            // Divisor vyicga(322) bounds remainder; a zero value would throw DivideByZeroException
            // here.
            ulong remainder = seed % (ulong)epdfne.vyicga(322);
            int step = epdfne.vyicga(6);
            while (true)
            {
                step ^= epdfne.vyicga(1101);
                switch (step)
                {
                    case 135:
                        // With hash still 0, "0" contributes one character to the concatenated
                        // length.
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48657)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return epdfer.pnqcsn(seed, licenseKey, product, out message);
                        }
                        step = 1;
                        break;
                    case 136:
                        hash = remainder.ToString(epdfnd.vyicfx(48650)).GetHashCode();
                        step = 12;
                        break;
                    case 137:
                        step = 2;
                        break;
                    case 138:
                        message = string.Format(epdfnd.vyicfx(48652), seed);
                        step = epdfne.vyicga(0);
                        break;
                    case 139:
                        message.Substring(epdfne.vyicga(0), message.Length - epdfne.vyicga(1));
                        step = 7;
                        break;
                    case 140:
                        // Ends the chain here with a result that depends only on vyicga(0).
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdfne.vyicga(6);
                        break;
                }
            }
        }
    }
}
