/*
 * Checks a number through two loops driven by step values and either returns a boolean or
 * delegates to fkgkxb.Loop with unchanged key and product. The first loop reduces
 * pointless_number, then may forward it, XOR it, or leave it as is before breaking out. The second
 * loop builds a hash from a remainder, writes message from the number, and uses the hash text
 * length to decide between forwarding and returning. Nothing is shared between calls beyond what
 * fkgozg and fkgozf supply.
 */
using System;
using System.Linq;
using IronXL.Xml.Dml;
using IronXL.Xml.Wordprocessing;
using fkgmqm;

namespace AlleNo.Extensions
{
    internal static class fkgkxa
    {
        /// <summary>
        /// Every return path either evaluates fkgozg.fmodpn(1) != 0 or passes the current number on
        /// to fkgkxb.Loop, which then sets message.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            int hash = default;
            message = null;
            // The modulus comes from fkgozg. If it is zero, DivideByZeroException is thrown before
            // any state is used.
            pointless_number %= (ulong)fkgozg.fmodpn(4093);
            int state = IronXL.Xml.Dml.CT_Camera.ifogww(68);

            while (true)
            {
                state ^= fkgozg.fmodpn(501);
                // Branches 0 to 3 correspond to post-XOR state values -181 to -178. For example, a
                // state of -180 gives branch 1.
                int branch = state + 181;

                if (branch == 0)
                {
                    // This branch only moves to the next state. The next XOR with fmodpn(501)
                    // decides the branch that follows.
                    state = -30;
                }
                else if (branch == 1)
                {
                    if (pointless_number >= (ulong)fkgozg.fmodpn(4094))
                        return fkgkxb.Loop(pointless_number, key, product, out message);
                    state = -28;
                }
                else if (branch == 2)
                {
                    // Breaking here skips the XOR in branch 3, so remainder is computed from the
                    // reduced number as it stands.
                    if (pointless_number % (ulong)fkgozg.fmodpn(4095) >= (ulong)fkgozg.fmodpn(7))
                        break;
                    state = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(111);
                }
                else if (branch == 3)
                {
                    pointless_number ^= (ulong)fkgozg.fmodpn(4096);
                    break;
                }
                else
                {
                    state = IronXL.Xml.Dml.CT_Camera.ifogww(68);
                }
            }

            // remainder depends on whether branch 3 ran, because that branch alters
            // pointless_number first.
            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(4097);
            int step = fkgozg.fmodpn(8);

            while (true)
            {
                // Cases 169 to 174 are values after this XOR. Unmatched values restart from
                // fkgozg.fmodpn(8).
                step ^= fkgozg.fmodpn(667);

                switch (step)
                {
                    case 169:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = 5;
                        break;
                    case 170:
                        message = string.Format(fkgozf.fmodpk(517142), pointless_number);
                        step = 2;
                        break;
                    case 171:
                        // Count() on the char array equals the string length. Because
                        // hash.ToString() is 1 to 11 characters, the suffix decides much of the
                        // result.
                        if ((hash.ToString() + fkgozf.fmodpk(517161)).ToArray().Count() >= fkgozg.fmodpn(6))
                            return fkgkxb.Loop(pointless_number, key, product, out message);
                        step = 1;
                        break;
                    case 172:
                        step = 7;
                        break;
                    case 173:
                        // If case 171 runs before this case, hash is still 0, so its text is the
                        // single character "0".
                        hash = remainder.ToString(fkgozf.fmodpk(517166)).GetHashCode();
                        step = fkgozg.fmodpn(1);
                        break;
                    case 174:
                        // This exit does not depend on the input at all, only on fkgozg.fmodpn(1).
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = fkgozg.fmodpn(8);
                        break;
                }
            }
        }
    }
}
