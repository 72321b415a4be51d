/*
 * Carries the number check one stage further and ends with a boolean or a call to fkgkxh.Loop.
 * First pointless_number is reduced and a state loop, updated by XOR each pass, may forward, alter
 * the number, or exit. Then a step loop hashes a remainder, fills message with the formatted
 * number, and compares the hash text length with a threshold. The argument is reduced again at
 * this stage even though it arrives already reduced from the caller.
 */
using System;
using System.Linq;
using IronXL.Xml.Dml;
using IronXL.Xml.Wordprocessing;
using fkgmqm;

namespace AlleNo.Extensions
{
    internal static class fkgkxg
    {
        /// <summary>
        /// Either returns fkgozg.fmodpn(1) != 0 or passes control and the out message to
        /// fkgkxh.Loop.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            int hash = default;
            message = null;
            // A zero modulus from fkgozg would throw DivideByZeroException before any branch runs.
            pointless_number %= (ulong)fkgozg.fmodpn(4120);
            int state = IronXL.Xml.Dml.CT_Camera.ifogww(74);

            while (true)
            {
                state ^= fkgozg.fmodpn(676);
                // Branches 0 to 3 match post-XOR states -182 to -179; for example, -181 gives
                // branch 1.
                int branch = state + 182;

                if (branch == 0)
                {
                    // Forwarding here happens before the number is hashed or written into message
                    // in this stage.
                    if (pointless_number >= (ulong)fkgozg.fmodpn(4121))
                        return fkgkxh.Loop(pointless_number, key, product, out message);
                    state = -1;
                }
                else if (branch == 1)
                {
                    // A result at or above the limit exits the loop and skips the XOR of branch 3.
                    if (pointless_number % (ulong)fkgozg.fmodpn(4122) >= (ulong)fkgozg.fmodpn(25))
                        break;
                    state = -7;
                }
                else if (branch == 2)
                {
                    state = -8;
                }
                else if (branch == 3)
                {
                    // The XOR makes remainder and message reflect a changed number rather than the
                    // reduced input.
                    pointless_number ^= (ulong)fkgozg.fmodpn(4123);
                    break;
                }
                else
                {
                    state = IronXL.Xml.Dml.CT_Camera.ifogww(74);
                }
            }

            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(4124);
            int step = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(107);

            while (true)
            {
                // Case labels -169 to -164 are values after this XOR. Values outside that range
                // reset step to its start.
                step ^= fkgozg.fmodpn(758);

                switch (step)
                {
                    case -169:
                        hash = remainder.ToString(fkgozf.fmodpk(498610)).GetHashCode();
                        step = -19;
                        break;
                    case -168:
                        // Count() on the chars equals the string length, so the check compares 1
                        // to 11 hash characters plus the suffix with fkgozg.fmodpn(6).
                        if ((hash.ToString() + fkgozf.fmodpk(498612)).ToArray().Count() >= fkgozg.fmodpn(6))
                            return fkgkxh.Loop(pointless_number, key, product, out message);
                        step = -18;
                        break;
                    case -167:
                        step = -20;
                        break;
                    case -166:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = -23;
                        break;
                    case -165:
                        message = string.Format(fkgozf.fmodpk(498621), pointless_number);
                        // The next step comes from arminl.xmyvsp(119), and the XOR on the next
                        // pass turns it into the following case.
                        step = fkgmqm.arminl.xmyvsp(119);
                        break;
                    case -164:
                        // This exit's result is set by fkgozg.fmodpn(1) alone.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(107);
                        break;
                }
            }
        }
    }
}
