/*
 * Applies the same sequence of reduction, optional XOR and remainder hash. It forwards to
 * gpqfhg.urjidd when either test passes, and otherwise returns after formatting value into output.
 * Its second loop uses gpqfnm.wbdrwz(766) as its key, unlike the neighbouring links' keys.
 */
#nullable enable
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gpqfhf
    {
        internal static bool vvghqb(ulong value, string? text, gpqflm owner, out string? output)
        {
            int hash = default;
            output = null;
            value %= (ulong)(long)gpqfnm.wbdrwz(683);

            int state = gpqfaq.vtueku(141);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= gpqfnm.wbdrwz(1093);
                switch (state)
                {
                    case -139:
                        // Here the bound is gpqfnm.wbdrwz(6), the same entry the hash-length test
                        // compares against.
                        if (value % (ulong)(long)gpqfnm.wbdrwz(652) >= (ulong)(long)gpqfnm.wbdrwz(6))
                            scramble = false;
                        else
                            state = -18;
                        break;
                    case -138:
                        // This case leads to a code from gpqfam.nvnvnj, a lookup also used to
                        // start gpqfhc's first loop.
                        state = gpqfam.nvnvnj(111);
                        break;
                    case -137:
                        if (value >= (ulong)(long)gpqfnm.wbdrwz(684))
                            return gpqfhg.urjidd(value, text, owner, out output);
                        state = -29;
                        break;
                    case -136:
                        scramble = true;
                        break;
                    default:
                        state = gpqfaq.vtueku(141);
                        break;
                }
            }
            if (scramble.Value)
                value ^= (ulong)gpqfnm.wbdrwz(685);

            // remainder is taken after the optional XOR, so scrambling changes which remainder
            // gets hashed.
            ulong remainder = value % (ulong)(long)gpqfnm.wbdrwz(686);
            int step = gpqfnm.wbdrwz(8);
            while (true)
            {
                step ^= gpqfnm.wbdrwz(766);
                switch (step)
                {
                    case 143:
                        step = 24;
                        break;
                    case 144:
                        output!.Substring(gpqfnm.wbdrwz(0), output.Length - gpqfnm.wbdrwz(1));
                        step = gpqfnm.wbdrwz(6);
                        break;
                    case 145:
                        // Worked case: if hash were -12345 and the suffix one character, the
                        // string has 7 characters, and a bound of 6 would then forward.
                        if (string.Concat(hash.ToString(), gpqfnl.wbdrww(32740)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                            return gpqfhg.urjidd(value, text, owner, out output);
                        step = 4;
                        break;
                    case 146:
                        hash = remainder.ToString(gpqfnl.wbdrww(32747)).GetHashCode();
                        step = 6;
                        break;
                    case 147:
                        output = string.Format(gpqfnl.wbdrww(32749), (object)value);
                        step = 7;
                        break;
                    // gpqfnm.wbdrwz(0) also serves as the substring start above; the returned bool
                    // is just whether it is non-zero.
                    case 148:
                        return gpqfnm.wbdrwz(0) != 0;
                    default:
                        step = gpqfnm.wbdrwz(8);
                        break;
                }
            }
        }
    }
}
