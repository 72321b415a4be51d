/*
 * Reduces value, optionally XORs it and hashes a formatted remainder. It then either forwards to
 * gpqfhj.fsvmbn or returns a flag with output set by string.Format. Its codes come from
 * IronXL.WorkSheet.gvvdyv, IronXL.Range.ucnvql, gpqfnt and gpqfaq as well as gpqfnm, so changing
 * any of those lookups can reroute the loops.
 */
#nullable enable
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gpqfhi
    {
        internal static bool njvjoy(ulong value, string? text, gpqflm owner, out string? output)
        {
            int hash = default;
            output = null;
            value %= (ulong)(long)gpqfnm.wbdrwz(696);

            // state begins at IronXL.WorkSheet.gvvdyv(96), and the default case reloads the same
            // code.
            int state = IronXL.WorkSheet.gvvdyv(96);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= gpqfnm.wbdrwz(1097);
                switch (state)
                {
                    case -150:
                        state = -6;
                        break;
                    case -149:
                        // Example with a divisor of 7 and a bound of 4: value 25 leaves 4 and ends
                        // the loop unscrambled, while 24 leaves 3 and continues.
                        if (value % (ulong)(long)gpqfnm.wbdrwz(274) >= (ulong)(long)gpqfnm.wbdrwz(11))
                            scramble = false;
                        else
                            state = -3;
                        break;
                    case -148:
                        // This threshold is checked only after the modulo at the top, so it can
                        // pass only when the threshold is below that modulus.
                        if (value >= (ulong)(long)gpqfnm.wbdrwz(697))
                            return gpqfhj.fsvmbn(value, text, owner, out output);
                        state = IronXL.Range.ucnvql(100);
                        break;
                    case -147:
                        scramble = true;
                        break;
                    default:
                        state = IronXL.WorkSheet.gvvdyv(96);
                        break;
                }
            }
            if (scramble.Value)
                value ^= (ulong)gpqfnm.wbdrwz(698);

            ulong remainder = value % (ulong)(long)gpqfnm.wbdrwz(699);
            int step = gpqfnt.wbdryt(146);
            while (true)
            {
                step ^= gpqfnm.wbdrwz(1093);
                switch (step)
                {
                    case -135:
                        if (string.Concat(hash.ToString(), gpqfnl.wbdrww(32656)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                            return gpqfhj.fsvmbn(value, text, owner, out output);
                        step = -21;
                        break;
                    case -134:
                        output!.Substring(gpqfnm.wbdrwz(0), output.Length - gpqfnm.wbdrwz(1));
                        step = -24;
                        break;
                    case -133:
                        hash = remainder.ToString(gpqfnl.wbdrww(32664)).GetHashCode();
                        // The next step code comes from gpqfaq.vtueku(135), so where this path
                        // goes after hashing depends on that lookup.
                        step = gpqfaq.vtueku(135);
                        break;
                    case -132:
                        step = -22;
                        break;
                    case -131:
                        output = string.Format(gpqfnl.wbdrww(32666), (object)value);
                        step = -20;
                        break;
                    case -130:
                        return gpqfnm.wbdrwz(0) != 0;
                    default:
                        step = gpqfnt.wbdryt(146);
                        break;
                }
            }
        }
    }
}
