/*
 * Runs a two-phase state machine over pointless_number and ends either by returning a boolean or
 * by handing the same arguments to fkgkxa.Loop. The first loop reduces the number, then uses an
 * XOR-driven state to forward early, to flip bits of the number, or to fall through. The second
 * loop hashes a remainder of the number, formats message from it, and then returns or forwards.
 * The method keeps no fields of its own, so every value comes from the arguments and from fkgozg
 * and fkgozf lookups.
 */
using System;
using System.Linq;
using IronXL.Xml.Dml;
using IronXL.Xml.Wordprocessing;
using fkgmqm;

namespace AlleNo.Extensions
{
    internal static class fkgkwz
    {
        /// <summary>
        /// There are two exits: the expression fkgozg.fmodpn(1) != 0, or whatever fkgkxa.Loop
        /// returns, which also sets message. message starts as null so that every path assigns the
        /// out parameter.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            int hash = default;
            message = null;
            // Every later comparison, hash and message uses this reduced value. A modulus of zero
            // from fmodpn would throw DivideByZeroException here.
            pointless_number %= (ulong)fkgozg.fmodpn(4089);
            int state = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(111);

            while (true)
            {
                // The literals assigned in the branches (-27, -26) are values from before the XOR;
                // the next pass XORs them into the value that picks the following branch.
                state ^= fkgozg.fmodpn(675);
                // Branches 0 to 3 match state values -172 to -169 after the XOR. Any other value
                // resets state and the loop tries again.
                int branch = state + 172;

                if (branch == 0)
                {
                    if (pointless_number % (ulong)fkgozg.fmodpn(4091) >= (ulong)fkgozg.fmodpn(26))
                        break;
                    state = -27;
                }
                else if (branch == 1)
                {
                    // The number forwarded here is already reduced, so fkgkxa receives a value
                    // below fkgozg.fmodpn(4089).
                    if (pointless_number >= (ulong)fkgozg.fmodpn(4090))
                        return fkgkxa.Loop(pointless_number, key, product, out message);
                    state = -26;
                }
                else if (branch == 2)
                {
                    state = IronXL.Xml.Wordprocessing.CT_TcMar.tsucrd(104);
                }
                else if (branch == 3)
                {
                    // Only this branch changes the number before it reaches remainder and message
                    // below.
                    pointless_number ^= (ulong)fkgozg.fmodpn(4092);
                    break;
                }
                else
                {
                    state = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(111);
                }
            }

            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(3767);
            int step = fkgozg.fmodpn(5);

            while (true)
            {
                // Same scheme as above: cases 176 to 181 are values after the XOR, and assignments
                // such as step = 7 set the input to the next XOR.
                step ^= fkgozg.fmodpn(675);

                switch (step)
                {
                    case 176:
                        // On .NET Core, String.GetHashCode differs between processes, so hash and
                        // the length check below can vary from run to run.
                        hash = remainder.ToString(fkgozf.fmodpk(517372)).GetHashCode();
                        step = fkgozg.fmodpn(8);
                        break;
                    case 177:
                        message = String.Format(fkgozf.fmodpk(517374), pointless_number);
                        step = 0;
                        break;
                    case 178:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = 7;
                        break;
                    case 179:
                        step = 1;
                        break;
                    case 180:
                        // hash.ToString() is 1 to 11 characters, from "0" up to "-2147483648", so
                        // the total is that length plus the suffix length.
                        if ((hash.ToString() + fkgozf.fmodpk(517137)).ToArray().Count() < fkgozg.fmodpn(6))
                        {
                            step = 3;
                            break;
                        }
                        return fkgkxa.Loop(pointless_number, key, product, out message);
                    case 181:
                        // The boolean outcome rests entirely on what fkgozg.fmodpn(1) returns.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = fkgozg.fmodpn(5);
                        break;
                }
            }
        }
    }
}
