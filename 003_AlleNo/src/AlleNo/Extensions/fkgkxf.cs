/*
 * Performs one step of a chained number check and either returns a boolean or calls fkgkxg.Loop.
 * The argument is reduced, then a first loop driven by an XOR-updated state decides whether to
 * forward, to XOR the number, or to move on. The second loop formats message, hashes a remainder,
 * and uses the hash text length to pick forwarding over returning. Constants for every modulus,
 * threshold and XOR come from fkgozg lookups.
 */
using System;
using System.Linq;
using IronXL.Xml.Dml;
using IronXL.Xml.Wordprocessing;
using fkgmqm;

namespace AlleNo.Extensions
{
    internal static class fkgkxf
    {
        /// <summary>
        /// Returns fkgozg.fmodpn(1) != 0 on the local path. Otherwise it returns fkgkxg.Loop's
        /// result and the message that call sets.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            int hash = default;
            message = null;
            // The number is bounded by fkgozg.fmodpn(4116) before any branch runs; a zero modulus
            // throws here.
            pointless_number %= (ulong)fkgozg.fmodpn(4116);
            int state = fkgozg.fmodpn(390);

            while (true)
            {
                state ^= fkgozg.fmodpn(542);
                // States 179 to 182 after the XOR select branches 0 to 3. A state of 181, for
                // example, gives branch 2.
                int branch = state - 179;

                if (branch == 0)
                {
                    // This test uses a different modulus from the initial reduction, so the two
                    // limits apply independently.
                    if (pointless_number % (ulong)fkgozg.fmodpn(540) >= (ulong)fkgozg.fmodpn(9))
                        break;
                    state = fkgozg.fmodpn(456);
                }
                else if (branch == 1)
                {
                    state = 28;
                }
                else if (branch == 2)
                {
                    if (pointless_number >= (ulong)fkgozg.fmodpn(4117))
                        return fkgkxg.Loop(pointless_number, key, product, out message);
                    state = 27;
                }
                else if (branch == 3)
                {
                    // Only this branch alters the number, and the change carries into remainder,
                    // message and any later forwarding.
                    pointless_number ^= (ulong)fkgozg.fmodpn(4118);
                    break;
                }
                else
                {
                    state = fkgozg.fmodpn(390);
                }
            }

            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(4119);
            int step = IronXL.Xml.Dml.CT_Camera.ifogww(90);

            while (true)
            {
                // Cases -168 to -163 are post-XOR values reached from the negative literals
                // assigned in each case.
                step ^= fkgozg.fmodpn(700);

                switch (step)
                {
                    case -168:
                        message = string.Format(fkgozf.fmodpk(498584), pointless_number);
                        step = -24;
                        break;
                    case -167:
                        // Count() gives the character count: 1 to 11 for the hash text plus the
                        // suffix, compared with fkgozg.fmodpn(6).
                        if ((hash.ToString() + fkgozf.fmodpk(498603)).ToArray().Count() >= fkgozg.fmodpn(6))
                            return fkgkxg.Loop(pointless_number, key, product, out message);
                        step = -21;
                        break;
                    case -166:
                        // hash comes from the remainder text and so can differ between processes
                        // on .NET Core, where string hashing is randomised.
                        hash = remainder.ToString(fkgozf.fmodpk(498608)).GetHashCode();
                        step = -22;
                        break;
                    case -165:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = -18;
                        break;
                    case -164:
                        step = -17;
                        break;
                    case -163:
                        // The outcome here rests only on what fkgozg.fmodpn(1) returns.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = IronXL.Xml.Dml.CT_Camera.ifogww(90);
                        break;
                }
            }
        }
    }
}
