/*
 * Reduces value and may XOR it with a looked-up constant, then hashes a formatted remainder. It
 * then either passes the arguments to gpqfhm.abmjjt or returns a flag with output set by
 * formatting. It receives value, text and owner from gpqfhk.klgwkp and leaves text and owner
 * untouched.
 */
#nullable enable
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gpqfhl
    {
        internal static bool dcfqsu(ulong value, string? text, gpqflm owner, out string? output)
        {
            int hash = default;
            output = null;
            // Example: if this modulus were 100 and value arrived as 12345, value would become 45
            // before any test.
            value %= (ulong)(long)gpqfnm.wbdrwz(710);

            int state = IronXL.WorkSheet.gvvdyv(107);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= gpqfnm.wbdrwz(1096);
                switch (state)
                {
                    case -146:
                        if (value >= (ulong)(long)gpqfnm.wbdrwz(711))
                            return gpqfhm.abmjjt(value, text, owner, out output);
                        state = -29;
                        break;
                    case -145:
                        state = -4;
                        break;
                    case -144:
                        // If the remainder is below the bound, state moves to gpqfaq.vtueku(149),
                        // the lookup that also starts gpqfhb's step loop and gpqfhd's state loop.
                        if (value % (ulong)(long)gpqfnm.wbdrwz(712) >= (ulong)(long)gpqfnm.wbdrwz(35))
                            scramble = false;
                        else
                            state = gpqfaq.vtueku(149);
                        break;
                    case -143:
                        scramble = true;
                        break;
                    default:
                        state = IronXL.WorkSheet.gvvdyv(107);
                        break;
                }
            }
            // This is skipped when scramble is false, in which case remainder uses the reduced
            // input directly.
            if (scramble.Value)
                value ^= (ulong)gpqfnm.wbdrwz(713);

            ulong remainder = value % (ulong)(long)gpqfnm.wbdrwz(714);
            int step = IronXL.Range.ucnvql(100);
            while (true)
            {
                step ^= gpqfnm.wbdrwz(1099);
                switch (step)
                {
                    case -149:
                        step = -1;
                        break;
                    case -148:
                        output!.Substring(gpqfnm.wbdrwz(0), output.Length - gpqfnm.wbdrwz(1));
                        step = -28;
                        break;
                    case -147:
                        // Forwarding from here hands on value after both the reduction and any
                        // XOR.
                        if (string.Concat(hash.ToString(), gpqfnl.wbdrww(24663)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                            return gpqfhm.abmjjt(value, text, owner, out output);
                        step = -6;
                        break;
                    case -146:
                        output = string.Format(gpqfnl.wbdrww(24670), (object)value);
                        step = IronXL.Range.ucnvql(119);
                        break;
                    case -145:
                        hash = remainder.ToString(gpqfnl.wbdrww(24655)).GetHashCode();
                        step = -7;
                        break;
                    case -144:
                        // When this case returns, output keeps whatever the format step assigned,
                        // or null if that step never ran.
                        return gpqfnm.wbdrwz(0) != 0;
                    default:
                        step = IronXL.Range.ucnvql(100);
                        break;
                }
            }
        }
    }
}
