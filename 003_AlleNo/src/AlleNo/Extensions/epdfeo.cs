/*
 * Third step of the chain from epdfem.fbshpk: reduces seed modulo vyicga(590). A route loop XORed
 * with vyicga(775) then forwards early to epdfep.dwbvfz, stops with scramble clear, or sets
 * scramble. After the optional XOR, a step loop XORed with vyicga(445) formats message, hashes
 * remainder, and forwards or returns a bool from vyicga(0).
 */
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// validate licenses
    /// </summary>
    ///
    internal static class epdfeo
    {
        /// <summary>
        /// Validate License key
        /// </summary>
        ///
        internal static bool wgnjmd(ulong seed, string licenseKey, epdflf product, out string message)
        {
            int hash = 0;
            // message must be assigned before any return because it is an out parameter; empty is
            // the default result.
            message = string.Empty;
            seed %= (ulong)epdfne.vyicga(590);
            int route = epdfjs.dcdsnn(102);
            bool scramble = false;
            bool searching = true;
            while (searching)
            {
                // Literal routes such as -3 or -2 are matched only after this XOR, not as written.
                route ^= epdfne.vyicga(775);
                switch (route)
                {
                    case -140:
                        // The test uses seed modulo vyicga(14); meeting vyicga(22) ends the loop
                        // without scrambling.
                        if (seed % (ulong)epdfne.vyicga(14) >= (ulong)epdfne.vyicga(22))
                        {
                            searching = false;
                            break;
                        }
                        route = -3;
                        break;
                    case -139:
                        if (seed >= (ulong)epdfne.vyicga(591))
                        {
                            return epdfep.dwbvfz(seed, licenseKey, product, out message);
                        }
                        route = -2;
                        break;
                    case -138:
                        route = IronXL.Converters.NamespaceDoc.xokyfq(86);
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
                // XORing after the loop keeps the early threshold test on the unscrambled seed.
                seed ^= (ulong)epdfne.vyicga(592);
            }
            ulong remainder = seed % (ulong)epdfne.vyicga(593);
            int step = epdfjs.dcdsnn(89);
            while (true)
            {
                step ^= epdfne.vyicga(445);
                switch (step)
                {
                    case -135:
                        step = -16;
                        break;
                    case -134:
                        // While hash is still 0, the count is 1 plus the suffix length.
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48779)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return epdfep.dwbvfz(seed, licenseKey, product, out message);
                        }
                        step = epdfng.vyichc(92);
                        break;
                    case -133:
                        message.Substring(epdfne.vyicga(0), message.Length - epdfne.vyicga(1));
                        step = -9;
                        break;
                    case -132:
                        // Only the character count of hash's text, including any minus sign,
                        // matters to the test below.
                        hash = remainder.ToString(epdfnd.vyicfx(48771)).GetHashCode();
                        step = -13;
                        break;
                    case -131:
                        message = string.Format(epdfnd.vyicfx(48775), seed);
                        step = -14;
                        break;
                    case -130:
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdfjs.dcdsnn(89);
                        break;
                }
            }
        }
    }
}
