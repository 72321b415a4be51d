/*
 * Continues the chain from gpqfhb: value is reduced again, possibly XORed with a looked-up
 * constant, and then either passed to gpqfhd.wljtax or formatted into output. Both switch loops
 * use codes XORed with a key, so the order of the cases in the source does not show the order they
 * run in.
 */
#nullable enable
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gpqfhc
    {
        internal static bool fvhott(ulong value, string? text, gpqflm owner, out string? output)
        {
            int hash = default;
            output = null;
            // An XOR applied in the previous link can raise value above earlier moduli, so this
            // reduction is what bounds it here.
            value %= (ulong)(long)gpqfnm.wbdrwz(669);

            int state = gpqfam.nvnvnj(115);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= gpqfnm.wbdrwz(1096);
                switch (state)
                {
                    case -141:
                        state = -32;
                        break;
                    case -140:
                        if (value >= (ulong)(long)gpqfnm.wbdrwz(670))
                            return gpqfhd.wljtax(value, text, owner, out output);
                        state = -26;
                        break;
                    case -139:
                        // A remainder at or above the bound ends the loop without scrambling. For
                        // a divisor of 5 and a bound of 3, value 13 gives 3 and skips the XOR,
                        // while 12 gives 2 and moves state on instead.
                        if (value % (ulong)(long)gpqfnm.wbdrwz(671) >= (ulong)(long)gpqfnm.wbdrwz(11))
                            scramble = false;
                        else
                            state = -27;
                        break;
                    case -138:
                        scramble = true;
                        break;
                    default:
                        state = gpqfam.nvnvnj(115);
                        break;
                }
            }
            if (scramble.Value)
                value ^= (ulong)gpqfnm.wbdrwz(672);

            // remainder is fixed here, and only its formatted hash is used afterwards; value
            // itself is what output and any forward receive.
            ulong remainder = value % (ulong)(long)gpqfnm.wbdrwz(673);
            int step = gpqfnm.wbdrwz(8);
            while (true)
            {
                step ^= gpqfnm.wbdrwz(1094);
                switch (step)
                {
                    case 150:
                        if (string.Concat(hash.ToString(), gpqfnl.wbdrww(32511)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                            return gpqfhd.wljtax(value, text, owner, out output);
                        step = 10;
                        break;
                    case 151:
                        hash = remainder.ToString(gpqfnl.wbdrww(32489)).GetHashCode();
                        step = gpqfnm.wbdrwz(7);
                        break;
                    case 152:
                        output = string.Format(gpqfnl.wbdrww(32453), (object)value);
                        step = 11;
                        break;
                    case 153:
                        output!.Substring(gpqfnm.wbdrwz(0), output.Length - gpqfnm.wbdrwz(1));
                        step = 9;
                        break;
                    case 154:
                        step = 8;
                        break;
                    case 155:
                        // Reaching this case returns with output as set by the format step, if
                        // that step ran earlier.
                        return gpqfnm.wbdrwz(0) != 0;
                    default:
                        step = gpqfnm.wbdrwz(8);
                        break;
                }
            }
        }
    }
}
