/*
 * Handles one further stage of the number check and either returns a boolean or calls fkgkxj.Loop
 * with the same arguments. A reduced copy of pointless_number goes through a state loop updated by
 * XOR that can forward, XOR the number, or exit. A second loop computes a hash from a remainder,
 * writes message, and uses a string length to decide the final route. Every decision constant is
 * looked up through fkgozg, fkgozf or the CT_ helper calls.
 */
using System;
using System.Linq;
using IronXL.Xml.Dml;
using IronXL.Xml.Wordprocessing;
using fkgmqm;

namespace AlleNo.Extensions
{
    internal static class fkgkxi
    {
        /// <summary>
        /// Returns fkgozg.fmodpn(1) != 0 locally, or returns fkgkxj.Loop's result with the message
        /// that call sets.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            int hash = default;
            message = null;
            // The number is kept below fkgozg.fmodpn(4128) from here on, and a zero modulus throws
            // DivideByZeroException.
            pointless_number %= (ulong)fkgozg.fmodpn(4128);
            int state = IronXL.Xml.Dml.CT_Camera.ifogww(68);

            while (true)
            {
                state ^= fkgozg.fmodpn(673);
                // Branches 0 to 3 correspond to states -175 to -172 after the XOR. For example,
                // -173 gives branch 2.
                int branch = state + 175;

                if (branch == 0)
                {
                    state = -25;
                }
                else if (branch == 1)
                {
                    // Breaking here moves straight to the hashing loop without changing the
                    // number.
                    if (pointless_number % (ulong)fkgozg.fmodpn(4130) >= (ulong)fkgozg.fmodpn(4))
                        break;
                    state = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(107);
                }
                else if (branch == 2)
                {
                    // The threshold is compared with the reduced value, so forwarding sends fkgkxj
                    // a number already bounded by this stage's modulus.
                    if (pointless_number >= (ulong)fkgozg.fmodpn(4129))
                        return fkgkxj.Loop(pointless_number, key, product, out message);
                    state = -28;
                }
                else if (branch == 3)
                {
                    // This XOR alters the number that remainder, message and any forwarding call
                    // use afterwards.
                    pointless_number ^= (ulong)fkgozg.fmodpn(4131);
                    break;
                }
                else
                {
                    state = IronXL.Xml.Dml.CT_Camera.ifogww(68);
                }
            }

            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(3830);
            int step = fkgozg.fmodpn(390);

            while (true)
            {
                // Case labels 171 to 176 are values after the XOR with fkgozg.fmodpn(700).
                step ^= fkgozg.fmodpn(700);

                switch (step)
                {
                    case 171:
                        message = string.Format(fkgozf.fmodpk(498662), pointless_number);
                        step = 31;
                        break;
                    case 172:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = 3;
                        break;
                    case 173:
                        step = 30;
                        break;
                    case 174:
                        // If the length check runs first, hash is still 0, whose text "0" has one
                        // character.
                        hash = remainder.ToString(fkgozf.fmodpk(498681)).GetHashCode();
                        step = fkgozg.fmodpn(394);
                        break;
                    case 175:
                        // Count() gives 1 to 11 hash characters plus the suffix length, compared
                        // here with fkgozg.fmodpn(6).
                        if ((hash.ToString() + fkgozf.fmodpk(498683)).ToArray().Count() < fkgozg.fmodpn(6))
                        {
                            step = 24;
                            break;
                        }
                        return fkgkxj.Loop(pointless_number, key, product, out message);
                    case 176:
                        // The result at this exit is set by fkgozg.fmodpn(1) alone.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = fkgozg.fmodpn(390);
                        break;
                }
            }
        }
    }
}
