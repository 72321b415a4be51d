/*
 * Handles one stage of a chain of Loop methods and passes the work to fkgkxd.Loop unless it
 * returns a boolean itself. A reduced copy of pointless_number drives a first loop that may
 * forward, XOR the number, or exit. A second loop then hashes a remainder, formats message, and
 * makes a final length-based choice between forwarding and returning. Branch selection in both
 * loops comes from XORing a running value with constants from fkgozg.
 */
using System;
using System.Linq;
using IronXL.Xml.Dml;
using IronXL.Xml.Wordprocessing;
using fkgmqm;

namespace AlleNo.Extensions
{
    internal static class fkgkxc
    {
        /// <summary>
        /// This stage returns either fkgozg.fmodpn(1) != 0 or the boolean from fkgkxd.Loop,
        /// together with the message that call sets.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            int hash = default;
            message = null;
            // The reduction comes first, so the threshold checks below see a value below
            // fkgozg.fmodpn(4102). A zero modulus throws here.
            pointless_number %= (ulong)fkgozg.fmodpn(4102);
            int state = fkgozg.fmodpn(1);

            while (true)
            {
                state ^= fkgozg.fmodpn(691);
                // Branches 0 to 3 match post-XOR states 175 to 178. A state of 177, for example,
                // selects branch 2.
                int branch = state - 175;

                if (branch == 0)
                {
                    // Forwarding from the first loop skips the hash and message work in this
                    // stage.
                    if (pointless_number >= (ulong)fkgozg.fmodpn(4103))
                        return fkgkxd.Loop(pointless_number, key, product, out message);
                    state = 30;
                }
                else if (branch == 1)
                {
                    state = fkgozg.fmodpn(855);
                }
                else if (branch == 2)
                {
                    if (pointless_number % (ulong)fkgozg.fmodpn(4104) >= (ulong)fkgozg.fmodpn(26))
                        break;
                    state = 29;
                }
                else if (branch == 3)
                {
                    // This is the only place where the number itself changes after the initial
                    // reduction.
                    pointless_number ^= (ulong)fkgozg.fmodpn(4105);
                    break;
                }
                else
                {
                    state = fkgozg.fmodpn(1);
                }
            }

            // remainder is taken from the number as the first loop left it, with or without the
            // XOR.
            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(3803);
            int step = IronXL.Xml.Dml.CT_Camera.ifogww(81);

            while (true)
            {
                // In this method the case labels run from -180 to -175, because the XOR and the
                // starting value give negative results.
                step ^= fkgozg.fmodpn(691);

                switch (step)
                {
                    case -180:
                        // hash depends on the remainder text and on String.GetHashCode, which
                        // varies between processes on .NET Core.
                        hash = remainder.ToString(fkgozf.fmodpk(517194)).GetHashCode();
                        step = -1;
                        break;
                    case -179:
                        message = string.Format(fkgozf.fmodpk(517196), pointless_number);
                        step = -31;
                        break;
                    case -178:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = -2;
                        break;
                    case -177:
                        step = -32;
                        break;
                    case -176:
                        // Count() equals the string length: 1 to 11 characters for the hash, plus
                        // the suffix.
                        if ((hash.ToString() + fkgozf.fmodpk(517215)).ToArray().Count() < fkgozg.fmodpn(6))
                        {
                            step = -30;
                            break;
                        }
                        return fkgkxd.Loop(pointless_number, key, product, out message);
                    case -175:
                        // The result here is fixed by what fkgozg.fmodpn(1) returns.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = IronXL.Xml.Dml.CT_Camera.ifogww(81);
                        break;
                }
            }
        }
    }
}
