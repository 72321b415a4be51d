/*
 * Takes a number with key and product through a reducing loop and then a hashing loop, and returns
 * either a boolean or the result of fkgkxc.Loop. Both loops pick their branch by XORing a running
 * value with a fixed fkgozg constant and comparing the result to literal offsets. The first loop
 * can forward at once when the reduced number reaches a threshold. The second loop can forward
 * after checking the length of a hash string.
 */
using System;
using System.Linq;
using IronXL.Xml.Dml;
using IronXL.Xml.Wordprocessing;
using fkgmqm;

namespace AlleNo.Extensions
{
    internal static class fkgkxb
    {
        /// <summary>
        /// message is null on entry to the loops. It is set either in the formatting case or by the
        /// delegated Loop call.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            int hash = default;
            message = null;
            // The number is brought below fkgozg.fmodpn(4098) before anything else, and a zero
            // modulus throws DivideByZeroException.
            pointless_number %= (ulong)fkgozg.fmodpn(4098);
            int state = fkgozg.fmodpn(393);

            while (true)
            {
                state ^= fkgozg.fmodpn(676);
                // Post-XOR state values 172 to 175 give branches 0 to 3; for example, 174 gives
                // branch 2.
                int branch = state - 172;

                if (branch == 0)
                {
                    // Here a second modulus is tested against a limit, and a result at or above
                    // the limit leaves the loop without XORing the number.
                    if (pointless_number % (ulong)fkgozg.fmodpn(4100) >= (ulong)fkgozg.fmodpn(5))
                        break;
                    state = 27;
                }
                else if (branch == 1)
                {
                    // The threshold is compared with the reduced value, so it only has an effect
                    // when it is below fkgozg.fmodpn(4098).
                    if (pointless_number >= (ulong)fkgozg.fmodpn(4099))
                        return fkgkxc.Loop(pointless_number, key, product, out message);
                    state = 24;
                }
                else if (branch == 2)
                {
                    state = 26;
                }
                else if (branch == 3)
                {
                    // XORing here changes the number that both remainder and message see
                    // afterwards.
                    pointless_number ^= (ulong)fkgozg.fmodpn(4101);
                    break;
                }
                else
                {
                    state = fkgozg.fmodpn(393);
                }
            }

            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(4062);
            int step = fkgozg.fmodpn(20);

            while (true)
            {
                // Cases 176 to 181 are values after the XOR. Assigned values such as 5 or 6 are
                // the inputs to the next XOR.
                step ^= fkgozg.fmodpn(758);

                switch (step)
                {
                    case 176:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = fkgozg.fmodpn(1);
                        break;
                    case 177:
                        message = string.Format(fkgozf.fmodpk(517168), pointless_number);
                        step = 5;
                        break;
                    case 178:
                        // String.GetHashCode is randomised per process on .NET Core, so the same
                        // remainder can give a different hash in another run.
                        hash = remainder.ToString(fkgozf.fmodpk(517187)).GetHashCode();
                        step = 6;
                        break;
                    case 179:
                        // With hash still at its default of 0, its text contributes one character
                        // to the count.
                        if ((hash.ToString() + fkgozf.fmodpk(517189)).ToArray().Count() < fkgozg.fmodpn(6))
                        {
                            step = 4;
                            break;
                        }
                        return fkgkxc.Loop(pointless_number, key, product, out message);
                    case 180:
                        step = 1;
                        break;
                    case 181:
                        // This case returns a fixed outcome set by fkgozg.fmodpn(1), whatever the
                        // input was.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = fkgozg.fmodpn(20);
                        break;
                }
            }
        }
    }
}
