/*
 * Reduces the seed received from jbqwyj and sends it on to jbqwyl.dcoabh once it reaches a
 * threshold. Otherwise a remainder test chooses whether to XOR it, and a second switch loop
 * computes a hash, sets message, and either forwards the seed or returns a flag. The key and
 * product are only carried along.
 */
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class jbqwyk
    {
        internal static bool rtdoue(ulong seed, string licenseKey, jbqxis product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // Reducing first keeps seed under this divisor for the threshold and remainder tests.
            seed %= (ulong)jbqxkp.btadoh(97);

            bool? flipSeed = null;
            int outerState = jbqxkp.btadoh(33);
            // Each iteration XORs outerState with a mask, so the case order follows from the start
            // value and the mask.
            while (flipSeed == null)
            {
                outerState ^= jbqxkp.btadoh(14);
                switch (outerState)
                {
                    case 74:
                        outerState = 12;
                        break;
                    case 75:
                        if (seed >= (ulong)jbqxkp.btadoh(98))
                            return jbqwyl.dcoabh(seed, licenseKey, product, out message);
                        outerState = 10;
                        break;
                    case 76:
                        // At or above this bound no XOR is chosen. Otherwise the state advances.
                        if (seed % (ulong)jbqxkp.btadoh(99) >= (ulong)jbqxkp.btadoh(49))
                            flipSeed = false;
                        else
                            outerState = 11;
                        break;
                    case 77:
                        flipSeed = true;
                        break;
                    default:
                        outerState = jbqxkp.btadoh(33);
                        break;
                }
            }

            if (flipSeed.Value)
                seed ^= (ulong)jbqxkp.btadoh(100);

            ulong remainder = seed % (ulong)jbqxkp.btadoh(101);
            int innerState = jbqxkp.btadoh(48);
            // The loop has no break, so only its returns end it.
            while (true)
            {
                innerState ^= jbqxkp.btadoh(542);
                switch (innerState)
                {
                    case 66:
                        if ((hash.ToString() + jbqxko.btadoe(17593)).ToArray().Count() >= jbqxkp.btadoh(6))
                            return jbqwyl.dcoabh(seed, licenseKey, product, out message);
                        innerState = jbqxkp.btadoh(50);
                        break;
                    case 67:
                        message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                        innerState = 13;
                        break;
                    case 68:
                        message = string.Format(jbqxko.btadoe(17584), seed);
                        innerState = 9;
                        break;
                    case 69:
                        // hash depends on the remainder's formatted text, not on the license key.
                        hash = remainder.ToString(jbqxko.btadoe(17569)).GetHashCode();
                        innerState = 8;
                        break;
                    case 70:
                        innerState = 12;
                        break;
                    case 71:
                        // The flag returned here reflects only whether jbqxkp.btadoh(0) is
                        // nonzero.
                        return jbqxkp.btadoh(0) != 0;
                    default:
                        innerState = jbqxkp.btadoh(48);
                        break;
                }
            }
        }
    }
}
