/*
 * Passes value through reduction, an optional XOR and a remainder hash. The method then either
 * forwards to gpqfhk.klgwkp or returns after formatting value into output. It only ever returns by
 * forwarding or by returning whether gpqfnm.wbdrwz(0) is non-zero.
 */
#nullable enable
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gpqfhj
    {
        internal static bool fsvmbn(ulong value, string? text, gpqflm owner, out string? output)
        {
            int hash = default;
            output = null;
            // Each link applies its own modulus, so value here is bounded by this entry whatever
            // earlier links did to it.
            value %= (ulong)(long)gpqfnm.wbdrwz(700);

            int state = gpqfnm.wbdrwz(50);
            bool? scramble = null;
            while (scramble == null)
            {
                // The key gpqfnm.wbdrwz(1044) is XORed in before every switch, including right
                // after a case stores a new state.
                state ^= gpqfnm.wbdrwz(1044);
                switch (state)
                {
                    case 137:
                        if (value % (ulong)(long)gpqfnm.wbdrwz(702) >= (ulong)(long)gpqfnm.wbdrwz(5))
                            scramble = false;
                        else
                            state = 29;
                        break;
                    case 138:
                        state = 27;
                        break;
                    case 139:
                        if (value >= (ulong)(long)gpqfnm.wbdrwz(701))
                            return gpqfhk.klgwkp(value, text, owner, out output);
                        state = 24;
                        break;
                    case 140:
                        scramble = true;
                        break;
                    default:
                        state = gpqfnm.wbdrwz(50);
                        break;
                }
            }
            if (scramble.Value)
                value ^= (ulong)gpqfnm.wbdrwz(703);

            ulong remainder = value % (ulong)(long)gpqfnm.wbdrwz(704);
            int step = IronXL.WorkSheet.gvvdyv(107);
            while (true)
            {
                step ^= gpqfnm.wbdrwz(1092);
                switch (step)
                {
                    case -138:
                        output!.Substring(gpqfnm.wbdrwz(0), output.Length - gpqfnm.wbdrwz(1));
                        step = -15;
                        break;
                    case -137:
                        // hash stays 0 until this step runs, so a length test reached earlier
                        // would measure the string "0".
                        hash = remainder.ToString(gpqfnl.wbdrww(32651)).GetHashCode();
                        step = IronXL.WorkSheet.gvvdyv(101);
                        break;
                    case -136:
                        if (string.Concat(hash.ToString(), gpqfnl.wbdrww(32653)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                            return gpqfhk.klgwkp(value, text, owner, out output);
                        step = -16;
                        break;
                    case -135:
                        step = -13;
                        break;
                    case -134:
                        output = string.Format(gpqfnl.wbdrww(32628), (object)value);
                        step = -4;
                        break;
                    case -133:
                        return gpqfnm.wbdrwz(0) != 0;
                    default:
                        step = IronXL.WorkSheet.gvvdyv(107);
                        break;
                }
            }
        }
    }
}
