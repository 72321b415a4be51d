/*
 * Reduces the seed from jbqwyl and hands it to jbqwyn.ivtahq past a threshold. Otherwise a
 * remainder test decides on an XOR, and a second flattened loop hashes a remainder, fills message,
 * and then forwards or returns. The outer loop ends when flipSeed is set, the inner one only
 * through a return.
 */
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class jbqwym
    {
        internal static bool cxgnxr(ulong seed, string licenseKey, jbqxis product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // All later comparisons see seed below this divisor.
            seed %= (ulong)jbqxkp.btadoh(107);

            bool? flipSeed = null;
            int outerState = jbqxjx.dxpmph(61);
            while (flipSeed == null)
            {
                outerState ^= jbqxkp.btadoh(14);
                switch (outerState)
                {
                    case -62:
                        // A remainder at or above the bound sets flipSeed false. Otherwise the
                        // state moves on.
                        if (seed % (ulong)jbqxkp.btadoh(109) >= (ulong)jbqxkp.btadoh(6))
                            flipSeed = false;
                        else
                            outerState = jbqxjx.dxpmph(75);
                        break;
                    case -61:
                        outerState = -123;
                        break;
                    case -60:
                        // At or above this threshold, jbqwyn's flag and message are returned
                        // unchanged.
                        if (seed >= (ulong)jbqxkp.btadoh(108))
                            return jbqwyn.ivtahq(seed, licenseKey, product, out message);
                        outerState = -124;
                        break;
                    case -59:
                        flipSeed = true;
                        break;
                    // States without a case restart the sequence from the initial value.
                    default:
                        outerState = jbqxjx.dxpmph(61);
                        break;
                }
            }

            if (flipSeed.Value)
                seed ^= (ulong)jbqxkp.btadoh(110);

            ulong remainder = seed % (ulong)jbqxkp.btadoh(111);
            int innerState = jbqxhf.pwtytw.bqxskk(72);
            while (true)
            {
                innerState ^= jbqxkp.btadoh(1075);
                switch (innerState)
                {
                    case -68:
                        // With hash still 0 the text is "0", so the count is the suffix length
                        // plus one.
                        if ((hash.ToString() + jbqxko.btadoe(17424)).ToArray().Count() >= jbqxkp.btadoh(6))
                            return jbqwyn.ivtahq(seed, licenseKey, product, out message);
                        innerState = -5;
                        break;
                    case -67:
                        innerState = -7;
                        break;
                    case -66:
                        message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                        innerState = -123;
                        break;
                    case -65:
                        // The seed formatted here is the same value a forwarding case would pass
                        // on.
                        message = string.Format(jbqxko.btadoe(17431), seed);
                        innerState = -6;
                        break;
                    case -64:
                        hash = remainder.ToString(jbqxko.btadoe(17464)).GetHashCode();
                        innerState = -8;
                        break;
                    case -63:
                        // On this path the result is whether jbqxkp.btadoh(0) is nonzero.
                        return jbqxkp.btadoh(0) != 0;
                    default:
                        innerState = jbqxhf.pwtytw.bqxskk(72);
                        break;
                }
            }
        }
    }
}
