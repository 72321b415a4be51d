/*
 * Takes the value handed on by gpqfha, reduces it by its own modulus and repeats the same two-loop
 * pattern. It forwards to gpqfhc.fvhott when a threshold test or a hash-length test passes.
 * Otherwise it formats value into output and returns a flag read from gpqfnm.wbdrwz. Everything
 * lives in locals, so nothing carries over between calls.
 */
#nullable enable
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gpqfhb
    {
        internal static bool vkeuuu(ulong value, string? text, gpqflm owner, out string? output)
        {
            int hash = default;
            output = null;
            // Reducing first bounds every later comparison: value is below the modulus when the
            // threshold test runs, so a threshold at or above the modulus can never forward.
            value %= (ulong)(long)gpqfnm.wbdrwz(543);

            // The start code comes from IronXL.Range.ucnvql and is XORed with the gpqfnm.wbdrwz
            // key before the first switch.
            int state = IronXL.Range.ucnvql(98);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= gpqfnm.wbdrwz(423);
                switch (state)
                {
                    case -141:
                        if (value >= (ulong)(long)gpqfnm.wbdrwz(666))
                            return gpqfhc.fvhott(value, text, owner, out output);
                        state = -7;
                        break;
                    case -140:
                        state = -8;
                        break;
                    case -139:
                        // When the remainder test fails, state moves to a code from
                        // IronXL.WorkSheet.gvvdyv, so the next case also depends on that lookup.
                        if (value % (ulong)(long)gpqfnm.wbdrwz(202) >= (ulong)(long)gpqfnm.wbdrwz(8))
                            scramble = false;
                        else
                            state = IronXL.WorkSheet.gvvdyv(102);
                        break;
                    case -138:
                        scramble = true;
                        break;
                    default:
                        state = IronXL.Range.ucnvql(98);
                        break;
                }
            }
            if (scramble.Value)
                value ^= (ulong)gpqfnm.wbdrwz(667);

            ulong remainder = value % (ulong)(long)gpqfnm.wbdrwz(668);
            int step = gpqfaq.vtueku(149);
            while (true)
            {
                step ^= gpqfnm.wbdrwz(1052);
                switch (step)
                {
                    case -139:
                        step = -32;
                        break;
                    case -138:
                        output = string.Format(gpqfnl.wbdrww(24875), (object)value);
                        step = -19;
                        break;
                    case -137:
                        hash = remainder.ToString(gpqfnl.wbdrww(24860)).GetHashCode();
                        step = -20;
                        break;
                    case -136:
                        output!.Substring(gpqfnm.wbdrwz(0), output.Length - gpqfnm.wbdrwz(1));
                        step = -17;
                        break;
                    case -135:
                        // Only the digits of hash and the suffix are counted, so the test turns on
                        // the magnitude and sign of hash.
                        if (string.Concat(hash.ToString(), gpqfnl.wbdrww(24837)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                            return gpqfhc.fvhott(value, text, owner, out output);
                        step = -29;
                        break;
                    case -134:
                        return gpqfnm.wbdrwz(0) != 0;
                    default:
                        step = gpqfaq.vtueku(149);
                        break;
                }
            }
        }
    }
}
