/*
 * Fourth step of the chain: reduces seed modulo vyicga(594) and runs a route loop XORed with
 * vyicga(1101). That loop can forward early to epdfeq.yrieyo or decide whether to scramble. seed
 * is then XORed if chosen, and a step loop XORed with vyicga(1099) formats message, hashes
 * remainder, and either forwards or returns a bool from vyicga(0).
 */
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// validate licenses
    /// </summary>
    ///
    internal static class epdfep
    {
        /// <summary>
        /// Validate License key
        /// </summary>
        ///
        internal static bool dwbvfz(ulong seed, string licenseKey, epdflf product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            seed %= (ulong)epdfne.vyicga(594);
            // route starts from vyicga(22), and the default case resets it there when no label
            // matches.
            int route = epdfne.vyicga(22);
            bool scramble = false;
            bool searching = true;
            while (searching)
            {
                route ^= epdfne.vyicga(1101);
                switch (route)
                {
                    case 135:
                        // Forwarding here happens with message still empty; yrieyo assigns its own
                        // out value.
                        if (seed >= (ulong)epdfne.vyicga(595))
                        {
                            return epdfeq.yrieyo(seed, licenseKey, product, out message);
                        }
                        route = 2;
                        break;
                    case 136:
                        route = 3;
                        break;
                    case 137:
                        // Compared against vyicga(7) after taking seed modulo vyicga(596); success
                        // ends the loop unscrambled.
                        if (seed % (ulong)epdfne.vyicga(596) >= (ulong)epdfne.vyicga(7))
                        {
                            searching = false;
                            break;
                        }
                        route = 1;
                        break;
                    case 138:
                        scramble = true;
                        searching = false;
                        break;
                    default:
                        route = epdfne.vyicga(22);
                        break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)epdfne.vyicga(597);
            }
            // remainder uses the possibly XORed seed, bounding it below vyicga(598).
            ulong remainder = seed % (ulong)epdfne.vyicga(598);
            int step = epdfne.vyicga(8);
            while (true)
            {
                step ^= epdfne.vyicga(1099);
                switch (step)
                {
                    case 145:
                        step = 0;
                        break;
                    case 146:
                        message = string.Format(epdfnd.vyicfx(48733), seed);
                        step = 2;
                        break;
                    case 147:
                        message.Substring(epdfne.vyicga(0), message.Length - epdfne.vyicga(1));
                        step = 7;
                        break;
                    case 148:
                        // The formatted remainder's hash, not its text, feeds the length check, so
                        // only the hash's digit count matters.
                        hash = remainder.ToString(epdfnd.vyicfx(48753)).GetHashCode();
                        step = epdfne.vyicga(7);
                        break;
                    case 149:
                        // Counting characters: hash 12345 gives "12345", five characters, plus the
                        // suffix length.
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48755)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return epdfeq.yrieyo(seed, licenseKey, product, out message);
                        }
                        step = 3;
                        break;
                    case 150:
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdfne.vyicga(8);
                        break;
                }
            }
        }
    }
}
