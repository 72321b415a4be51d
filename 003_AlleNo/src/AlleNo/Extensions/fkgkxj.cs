/*
 * Runs the stage that hands work on to fkgkxk.Loop when it does not return a boolean itself.
 * pointless_number is reduced and passed through a state loop that XORs a running value each pass
 * to choose whether to forward, change the number, or exit. A step loop then hashes a remainder,
 * formats message, and compares the hash text length with a threshold. The structure mirrors the
 * earlier stages, with its own constants.
 */
using System;
using System.Linq;
using IronXL.Xml.Dml;
using IronXL.Xml.Wordprocessing;
using fkgmqm;

namespace AlleNo.Extensions
{
    internal static class fkgkxj
    {
        /// <summary>
        /// Either returns fkgozg.fmodpn(1) != 0 or returns fkgkxk.Loop's result, which also sets
        /// message.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            int hash = default;
            message = null;
            // All later tests use this reduced value. A zero modulus throws DivideByZeroException.
            pointless_number %= (ulong)fkgozg.fmodpn(4132);
            int state = IronXL.Xml.Dml.CT_Camera.ifogww(77);

            while (true)
            {
                state ^= fkgozg.fmodpn(691);
                // States -174 to -171 after the XOR give branches 0 to 3. For example, -172 gives
                // branch 2.
                int branch = state + 174;

                if (branch == 0)
                {
                    if (pointless_number >= (ulong)fkgozg.fmodpn(4133))
                        return fkgkxk.Loop(pointless_number, key, product, out message);
                    // The next state comes from fkgoyw.gvfngo(89), which is then XORed with
                    // fkgozg.fmodpn(691) on the next pass.
                    state = fkgoyw.gvfngo(89);
                }
                else if (branch == 1)
                {
                    state = -4;
                }
                else if (branch == 2)
                {
                    // A result at or above the limit exits without XORing the number.
                    if (pointless_number % (ulong)fkgozg.fmodpn(4134) >= (ulong)fkgozg.fmodpn(20))
                        break;
                    state = -6;
                }
                else if (branch == 3)
                {
                    // The changed number feeds remainder, message and the forwarding calls below.
                    pointless_number ^= (ulong)fkgozg.fmodpn(4135);
                    break;
                }
                else
                {
                    state = IronXL.Xml.Dml.CT_Camera.ifogww(77);
                }
            }

            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(4136);
            int step = fkgozg.fmodpn(6);

            while (true)
            {
                // Cases 169 to 174 are post-XOR values. Unmatched values restart from
                // fkgozg.fmodpn(6).
                step ^= fkgozg.fmodpn(542);

                switch (step)
                {
                    case 169:
                        // Count() equals the string length: 1 to 11 characters of hash text plus
                        // the suffix, compared with fkgozg.fmodpn(6).
                        if ((hash.ToString() + fkgozf.fmodpk(498432)).ToArray().Count() >= fkgozg.fmodpn(6))
                            return fkgkxk.Loop(pointless_number, key, product, out message);
                        step = 2;
                        break;
                    case 170:
                        message = string.Format(fkgozf.fmodpk(498441), pointless_number);
                        step = 4;
                        break;
                    case 171:
                        // String.GetHashCode is randomised per process on .NET Core, so this hash
                        // may differ between runs.
                        hash = remainder.ToString(fkgozf.fmodpk(498456)).GetHashCode();
                        step = 1;
                        break;
                    case 172:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = 6;
                        break;
                    case 173:
                        step = 5;
                        break;
                    case 174:
                        // This exit's outcome depends only on fkgozg.fmodpn(1).
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = fkgozg.fmodpn(6);
                        break;
                }
            }
        }
    }
}
