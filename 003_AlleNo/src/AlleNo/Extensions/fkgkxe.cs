/*
 * Runs this stage's share of a number check and either returns a boolean or delegates to
 * fkgkxf.Loop. pointless_number is reduced and walked through an XOR-driven first loop that can
 * forward, alter the number, or break. A second loop with negative case labels hashes a remainder,
 * formats message, and decides by string length whether to forward. key and product are only
 * passed along and are never read here.
 */
using System;
using System.Linq;
using IronXL.Xml.Dml;
using IronXL.Xml.Wordprocessing;
using fkgmqm;

namespace AlleNo.Extensions
{
    internal static class fkgkxe
    {
        /// <summary>
        /// Every exit either returns fkgozg.fmodpn(1) != 0 or the value of fkgkxf.Loop, which also
        /// sets message.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            int hash = default;
            message = null;
            // All checks below see this reduced number, and a zero modulus throws
            // DivideByZeroException.
            pointless_number %= (ulong)fkgozg.fmodpn(4111);
            int state = IronXL.Xml.Wordprocessing.CT_TcMar.tsucrd(104);

            while (true)
            {
                state ^= fkgozg.fmodpn(667);
                // Branches 0 to 3 correspond to states -179 to -176 after the XOR. For example,
                // -177 gives branch 2.
                int branch = state + 179;

                if (branch == 0)
                {
                    // Breaking here keeps the number as reduced and goes straight to the hashing
                    // phase.
                    if (pointless_number % (ulong)fkgozg.fmodpn(4113) >= (ulong)fkgozg.fmodpn(32))
                        break;
                    // The next state comes from fkgoyw.gvfngo(89) rather than a literal; it is
                    // still XORed on the next pass.
                    state = fkgoyw.gvfngo(89);
                }
                else if (branch == 1)
                {
                    state = -27;
                }
                else if (branch == 2)
                {
                    // Forwarding here skips this stage's hash and message work entirely.
                    if (pointless_number >= (ulong)fkgozg.fmodpn(4112))
                        return fkgkxf.Loop(pointless_number, key, product, out message);
                    state = -26;
                }
                else if (branch == 3)
                {
                    // This XOR changes the value used later for remainder, message and forwarding.
                    pointless_number ^= (ulong)fkgozg.fmodpn(4114);
                    break;
                }
                else
                {
                    state = IronXL.Xml.Wordprocessing.CT_TcMar.tsucrd(104);
                }
            }

            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(4115);
            int step = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(103);

            while (true)
            {
                // Case labels -170 to -165 are post-XOR values. Unmatched values restart from
                // CT_TextScale.nmigbx(103).
                step ^= fkgozg.fmodpn(676);

                switch (step)
                {
                    case -170:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = -17;
                        break;
                    case -169:
                        message = string.Format(fkgozf.fmodpk(517246), pointless_number);
                        step = -30;
                        break;
                    case -168:
                        step = -20;
                        break;
                    case -167:
                        // On .NET Core, String.GetHashCode differs per process, so this hash can
                        // change between runs for the same remainder.
                        hash = remainder.ToString(fkgozf.fmodpk(498574)).GetHashCode();
                        step = -18;
                        break;
                    case -166:
                        // If hash is still 0 at this point, its text is "0" and only the suffix
                        // length adds to the count of 1.
                        if ((hash.ToString() + fkgozf.fmodpk(498576)).ToArray().Count() < fkgozg.fmodpn(6))
                        {
                            step = IronXL.Xml.Dml.CT_Camera.ifogww(81);
                            break;
                        }
                        return fkgkxf.Loop(pointless_number, key, product, out message);
                    case -165:
                        // This exit is fixed by fkgozg.fmodpn(1) and ignores the input.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(103);
                        break;
                }
            }
        }
    }
}
