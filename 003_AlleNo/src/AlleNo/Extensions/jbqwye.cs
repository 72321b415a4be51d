/*
 * Reduces the seed modulo a jbqxkp.btadoh value and delegates to jbqwyf.kpwabp when the result is
 * large enough. Otherwise it may XOR the seed before a second loop hashes a remainder and sets
 * message. Both loops are switch state machines whose state is XORed with a mask on each pass.
 */
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class jbqwye
    {
        internal static bool urjoqm(ulong seed, string licenseKey, jbqxis product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // Reducing first bounds seed for both the threshold test and the later remainder.
            seed %= (ulong)jbqxkp.btadoh(70);

            bool? flipSeed = null;
            int outerState = jbqxkp.btadoh(6);
            while (flipSeed == null)
            {
                outerState ^= jbqxkp.btadoh(28);
                switch (outerState)
                {
                    case 63:
                        if (seed % (ulong)jbqxkp.btadoh(72) >= (ulong)jbqxkp.btadoh(40))
                            flipSeed = false;
                        else
                            outerState = 1;
                        break;
                    case 64:
                        // Delegating here returns jbqwyf's flag and message, and the XOR below
                        // never runs.
                        if (seed >= (ulong)jbqxkp.btadoh(71))
                            return jbqwyf.kpwabp(seed, licenseKey, product, out message);
                        outerState = 124;
                        break;
                    case 65:
                        outerState = 2;
                        break;
                    case 66:
                        flipSeed = true;
                        break;
                    // Unmatched states reset to the start value, so the sequence replays instead
                    // of exiting.
                    default:
                        outerState = jbqxkp.btadoh(6);
                        break;
                }
            }

            // Only the case that sets flipSeed to true leads to this XOR. A false result leaves
            // seed as reduced.
            if (flipSeed.Value)
                seed ^= (ulong)jbqxkp.btadoh(73);

            ulong remainder = seed % (ulong)jbqxkp.btadoh(74);
            int innerState = jbqxkp.btadoh(1076);
            while (true)
            {
                innerState ^= jbqxkp.btadoh(549);
                switch (innerState)
                {
                    case 67:
                        // On .NET Core, string hash codes vary per process, so hash, and the
                        // length tested from it, need not repeat between runs.
                        hash = remainder.ToString(jbqxko.btadoe(18417)).GetHashCode();
                        innerState = 123;
                        break;
                    case 68:
                        innerState = jbqxkp.btadoh(961);
                        break;
                    case 69:
                        if ((hash.ToString() + jbqxko.btadoe(18419)).ToArray().Count() >= jbqxkp.btadoh(6))
                            return jbqwyf.kpwabp(seed, licenseKey, product, out message);
                        innerState = 121;
                        break;
                    case 70:
                        message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                        innerState = 118;
                        break;
                    case 71:
                        // message holds the seed as it stands after the optional XOR. That is also
                        // the value a later delegation passes on.
                        message = string.Format(jbqxko.btadoe(18410), seed);
                        innerState = 120;
                        break;
                    case 72:
                        return jbqxkp.btadoh(0) != 0;
                    default:
                        innerState = jbqxkp.btadoh(1076);
                        break;
                }
            }
        }
    }
}
