/*
 * Continues the chain from jbqwym. The reduced seed goes to jbqwyo.anibkn once it reaches a
 * threshold. Otherwise an optional XOR comes before a second switch loop that hashes a remainder,
 * formats message, and forwards or returns a flag. Both loops XOR their state with a mask on each
 * pass to select the next case.
 */
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class jbqwyn
    {
        internal static bool ivtahq(ulong seed, string licenseKey, jbqxis product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // A zero divisor throws DivideByZeroException here, which jbqwyc wraps in a
            // LicensingException when it started the chain.
            seed %= (ulong)jbqxkp.btadoh(112);

            bool? flipSeed = null;
            int outerState = jbqxkp.btadoh(1);
            while (flipSeed == null)
            {
                outerState ^= jbqxkp.btadoh(549);
                switch (outerState)
                {
                    case 63:
                        // Forwarding at the threshold passes the reduced seed without the XOR.
                        if (seed >= (ulong)jbqxkp.btadoh(113))
                            return jbqwyo.anibkn(seed, licenseKey, product, out message);
                        outerState = 126;
                        break;
                    case 64:
                        // Remainders at or above the bound mean no XOR. Smaller ones advance the
                        // state.
                        if (seed % (ulong)jbqxkp.btadoh(114) >= (ulong)jbqxkp.btadoh(5))
                            flipSeed = false;
                        else
                            outerState = jbqxkp.btadoh(1079);
                        break;
                    case 65:
                        outerState = 127;
                        break;
                    case 66:
                        flipSeed = true;
                        break;
                    default:
                        outerState = jbqxkp.btadoh(1);
                        break;
                }
            }

            // The XOR happens before the remainder is taken, so it affects everything below.
            if (flipSeed.Value)
                seed ^= (ulong)jbqxkp.btadoh(115);

            ulong remainder = seed % (ulong)jbqxkp.btadoh(116);
            int innerState = jbqxkp.btadoh(50);
            // No break leaves this loop, so every exit is a return.
            while (true)
            {
                innerState ^= jbqxkp.btadoh(64);
                switch (innerState)
                {
                    case 76:
                        message = string.Format(jbqxko.btadoe(17466), seed);
                        innerState = 17;
                        break;
                    case 77:
                        innerState = 12;
                        break;
                    case 78:
                        // The count is the text length: hash 1000 gives "1000", four characters,
                        // plus the suffix.
                        if ((hash.ToString() + jbqxko.btadoe(17451)).ToArray().Count() >= jbqxkp.btadoh(6))
                            return jbqwyo.anibkn(seed, licenseKey, product, out message);
                        innerState = 13;
                        break;
                    case 79:
                        hash = remainder.ToString(jbqxko.btadoe(17442)).GetHashCode();
                        innerState = 15;
                        break;
                    case 80:
                        message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                        innerState = 16;
                        break;
                    case 81:
                        // This path returns whether jbqxkp.btadoh(0) is nonzero.
                        return jbqxkp.btadoh(0) != 0;
                    default:
                        innerState = jbqxkp.btadoh(50);
                        break;
                }
            }
        }
    }
}
