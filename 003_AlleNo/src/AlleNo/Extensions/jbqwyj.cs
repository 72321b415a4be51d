/*
 * Reduces the seed coming from jbqwyi and delegates to jbqwyk.rtdoue above a threshold. Otherwise
 * it runs an optional XOR and a second loop that hashes a remainder, formats message, and then
 * delegates or returns. Both loops set their order by XORing a state value with a mask on each
 * pass.
 */
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class jbqwyj
    {
        internal static bool ofdoiw(ulong seed, string licenseKey, jbqxis product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // A zero divisor would throw DivideByZeroException here, which jbqwyc wraps in a
            // LicensingException when it started the chain.
            seed %= (ulong)jbqxkp.btadoh(93);

            bool? flipSeed = null;
            int outerState = jbqxkp.btadoh(1009);
            while (flipSeed == null)
            {
                outerState ^= jbqxkp.btadoh(42);
                switch (outerState)
                {
                    case 61:
                        if (seed % (ulong)jbqxkp.btadoh(94) >= (ulong)jbqxkp.btadoh(34))
                            flipSeed = false;
                        else
                            outerState = 5;
                        break;
                    case 62:
                        // Above this threshold the reduced seed goes to jbqwyk, and its result is
                        // returned directly.
                        if (seed >= (ulong)jbqxkp.btadoh(76))
                            return jbqwyk.rtdoue(seed, licenseKey, product, out message);
                        outerState = jbqxkp.btadoh(700);
                        break;
                    case 63:
                        outerState = 122;
                        break;
                    case 64:
                        flipSeed = true;
                        break;
                    // Any state without a case resets outerState to its start, which replays the
                    // sequence.
                    default:
                        outerState = jbqxkp.btadoh(1009);
                        break;
                }
            }

            // A true flipSeed XORs the seed. This changes the remainder below and the seed that is
            // later formatted or forwarded.
            if (flipSeed.Value)
                seed ^= (ulong)jbqxkp.btadoh(95);

            ulong remainder = seed % (ulong)jbqxkp.btadoh(96);
            int innerState = jbqxku.btadpj(37);
            while (true)
            {
                innerState ^= jbqxkp.btadoh(14);
                switch (innerState)
                {
                    case -76:
                        innerState = -14;
                        break;
                    case -75:
                        // message is the seed formatted into a jbqxko.btadoe string. A later
                        // delegation would replace it.
                        message = string.Format(jbqxko.btadoe(17653), seed);
                        innerState = -2;
                        break;
                    case -74:
                        hash = remainder.ToString(jbqxko.btadoe(17638)).GetHashCode();
                        innerState = -15;
                        break;
                    case -73:
                        // The count is the text's length: hash 31 gives "31", two characters, plus
                        // the suffix.
                        if ((hash.ToString() + jbqxko.btadoe(17560)).ToArray().Count() >= jbqxkp.btadoh(6))
                            return jbqwyk.rtdoue(seed, licenseKey, product, out message);
                        innerState = jbqxkv.bewhjx.btadpw(35);
                        break;
                    case -72:
                        message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                        innerState = -1;
                        break;
                    case -71:
                        return jbqxkp.btadoh(0) != 0;
                    default:
                        innerState = jbqxku.btadpj(37);
                        break;
                }
            }
        }
    }
}
