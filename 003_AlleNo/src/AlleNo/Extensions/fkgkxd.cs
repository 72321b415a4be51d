/*
 * Forms one link in a sequence of Loop methods and either returns a boolean or calls fkgkxe.Loop
 * with the same key and product. First it reduces pointless_number and steps through a state loop
 * that can forward, XOR the number, or exit. Next it computes a hash of a formatted remainder,
 * sets message, and chooses between forwarding and returning based on a string length. All
 * decisions use constants from fkgozg and fkgozf and the argument value.
 */
using System;
using System.Linq;
using fkgmqm;

namespace AlleNo.Extensions
{
    internal static class fkgkxd
    {
        /// <summary>
        /// message is null until the formatting case or the delegated call sets it.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            int hash = default;
            message = null;
            // This modulus bounds the number for the rest of the method, and a zero modulus throws
            // DivideByZeroException.
            pointless_number %= (ulong)fkgozg.fmodpn(4106);
            int state = fkgozg.fmodpn(456);

            while (true)
            {
                state ^= fkgozg.fmodpn(668);
                // Post-XOR state values 175 to 178 select branches 0 to 3. With the literal 175,
                // for example, the branch is 0.
                int branch = state - 175;

                if (branch == 0)
                {
                    if (pointless_number >= (ulong)fkgozg.fmodpn(4107))
                        return fkgkxe.Loop(pointless_number, key, product, out message);
                    state = 0;
                }
                else if (branch == 1)
                {
                    // This branch sets the next state from fkgozg.fmodpn(0). The next XOR with
                    // fmodpn(668) turns it into the following branch.
                    state = fkgozg.fmodpn(0);
                }
                else if (branch == 2)
                {
                    // A result at or above the limit exits the loop and leaves the number
                    // unchanged for the hashing phase.
                    if (pointless_number % (ulong)fkgozg.fmodpn(4108) >= (ulong)fkgozg.fmodpn(20))
                        break;
                    state = 3;
                }
                else if (branch == 3)
                {
                    // After this XOR, the number given to remainder, to message and to any
                    // forwarding call differs from the reduced input.
                    pointless_number ^= (ulong)fkgozg.fmodpn(4109);
                    break;
                }
                else
                {
                    state = fkgozg.fmodpn(456);
                }
            }

            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(4110);
            int step = fkgozg.fmodpn(20);

            while (true)
            {
                // Cases 168 to 173 are post-XOR values. Any other value restarts from
                // fkgozg.fmodpn(20).
                step ^= fkgozg.fmodpn(691);

                switch (step)
                {
                    case 168:
                        hash = remainder.ToString(fkgozf.fmodpk(517220)).GetHashCode();
                        step = fkgozg.fmodpn(4);
                        break;
                    case 169:
                        message = string.Format(fkgozf.fmodpk(517222), pointless_number);
                        step = 3;
                        break;
                    case 170:
                        // When the length reaches fkgozg.fmodpn(6), control passes to fkgkxe.Loop.
                        // Otherwise the sequence continues through step 6.
                        if ((hash.ToString() + fkgozf.fmodpk(517241)).ToArray().Count() >= fkgozg.fmodpn(6))
                            return fkgkxe.Loop(pointless_number, key, product, out message);
                        step = 6;
                        break;
                    case 171:
                        step = 4;
                        break;
                    case 172:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = 2;
                        break;
                    case 173:
                        // The outcome at this exit comes from fkgozg.fmodpn(1) alone.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = fkgozg.fmodpn(20);
                        break;
                }
            }
        }
    }
}
