/*
 * Performs another stage of the chained check and either returns a boolean or forwards to
 * fkgkxi.Loop. The incoming number is reduced and run through an XOR-driven loop that may forward,
 * change the number, or break out. A step loop then hashes a small remainder, formats message, and
 * chooses between forwarding and returning by string length. key and product pass through
 * untouched.
 */
using System;
using System.Linq;
using IronXL.Xml.Dml;
using IronXL.Xml.Wordprocessing;
using fkgmqm;

namespace AlleNo.Extensions
{
    internal static class fkgkxh
    {
        /// <summary>
        /// The method ends with fkgozg.fmodpn(1) != 0 or with fkgkxi.Loop's result and its message.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            int hash = default;
            message = null;
            // Reducing first bounds every later comparison, and a zero modulus throws
            // DivideByZeroException.
            pointless_number %= (ulong)fkgozg.fmodpn(4125);
            int state = IronXL.Xml.Dml.CT_Camera.ifogww(79);

            while (true)
            {
                state ^= fkgozg.fmodpn(758);
                // Post-XOR states -171 to -168 give branches 0 to 3. For example, -169 gives
                // branch 2.
                int branch = state + 171;

                if (branch == 0)
                {
                    if (pointless_number >= (ulong)fkgozg.fmodpn(4126))
                        return fkgkxi.Loop(pointless_number, key, product, out message);
                    state = -30;
                }
                else if (branch == 1)
                {
                    state = IronXL.Xml.Dml.CT_Camera.ifogww(81);
                }
                else if (branch == 2)
                {
                    // A result at or above the limit leaves the loop with the number unchanged.
                    if (pointless_number % (ulong)fkgozg.fmodpn(1859) >= (ulong)fkgozg.fmodpn(5))
                        break;
                    state = -19;
                }
                else if (branch == 3)
                {
                    // Only this branch changes the number before remainder is taken.
                    pointless_number ^= (ulong)fkgozg.fmodpn(4127);
                    break;
                }
                else
                {
                    state = IronXL.Xml.Dml.CT_Camera.ifogww(79);
                }
            }

            // The remainder here is below fkgozg.fmodpn(30), so its formatted text takes only a
            // small set of values.
            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(30);
            int step = fkgozg.fmodpn(393);

            while (true)
            {
                // Cases 173 to 178 are post-XOR values, reached from the literals and lookups
                // assigned in each case.
                step ^= fkgozg.fmodpn(676);

                switch (step)
                {
                    case 173:
                        // On .NET Core, String.GetHashCode varies per process, so the hash text
                        // length can vary between runs.
                        hash = remainder.ToString(fkgozf.fmodpk(498636)).GetHashCode();
                        step = 26;
                        break;
                    case 174:
                        // Reaching the fkgozg.fmodpn(6) length sends control to fkgkxi.Loop; a
                        // shorter length continues the sequence.
                        if ((hash.ToString() + fkgozf.fmodpk(498638)).ToArray().Count() >= fkgozg.fmodpn(6))
                            return fkgkxi.Loop(pointless_number, key, product, out message);
                        step = fkgozg.fmodpn(7);
                        break;
                    case 175:
                        step = 27;
                        break;
                    case 176:
                        message = string.Format(fkgozf.fmodpk(498647), pointless_number);
                        step = 5;
                        break;
                    case 177:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = 6;
                        break;
                    case 178:
                        // This exit depends only on what fkgozg.fmodpn(1) returns.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = fkgozg.fmodpn(393);
                        break;
                }
            }
        }
    }
}
