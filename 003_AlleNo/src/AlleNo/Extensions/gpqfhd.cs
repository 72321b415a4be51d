/*
 * Reduces value, may XOR it, then hashes a remainder, and either forwards everything to
 * gpqfhe.jbwlgz or leaves a formatted string in output and returns a bool from gpqfnm.wbdrwz(0).
 * The start and step codes mix lookups from gpqfaq, IronXL.Range and gpqfnm, so the control path
 * hinges on all of them.
 */
#nullable enable
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gpqfhd
    {
        internal static bool wljtax(ulong value, string? text, gpqflm owner, out string? output)
        {
            int hash = default;
            output = null;
            value %= (ulong)(long)gpqfnm.wbdrwz(674);

            int state = gpqfaq.vtueku(149);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= gpqfnm.wbdrwz(1097);
                switch (state)
                {
                    case -143:
                        // The remainder divisor and its bound are separate lookups from the
                        // top-level modulus, so this test is independent of the threshold check in
                        // the other case.
                        if (value % (ulong)(long)gpqfnm.wbdrwz(676) >= (ulong)(long)gpqfnm.wbdrwz(25))
                            scramble = false;
                        else
                            state = -28;
                        break;
                    case -142:
                        if (value >= (ulong)(long)gpqfnm.wbdrwz(675))
                            return gpqfhe.jbwlgz(value, text, owner, out output);
                        state = gpqfaq.vtueku(141);
                        break;
                    case -141:
                        state = -29;
                        break;
                    case -140:
                        scramble = true;
                        break;
                    default:
                        state = gpqfaq.vtueku(149);
                        break;
                }
            }
            // The scramble constant is read from this link's own entry.
            if (scramble.Value)
                value ^= (ulong)gpqfnm.wbdrwz(677);

            ulong remainder = value % (ulong)(long)gpqfnm.wbdrwz(678);
            int step = IronXL.Range.ucnvql(119);
            while (true)
            {
                step ^= gpqfnm.wbdrwz(1099);
                switch (step)
                {
                    case -150:
                        output!.Substring(gpqfnm.wbdrwz(0), output.Length - gpqfnm.wbdrwz(1));
                        step = -5;
                        break;
                    case -149:
                        // string.Format substitutes value into the looked-up format string, using
                        // the current culture for any numeric formatting.
                        output = string.Format(gpqfnl.wbdrww(32423), (object)value);
                        step = IronXL.Range.ucnvql(97);
                        break;
                    case -148:
                        hash = remainder.ToString(gpqfnl.wbdrww(32408)).GetHashCode();
                        step = -6;
                        break;
                    case -147:
                        step = -7;
                        break;
                    case -146:
                        // On this path value has already passed through the optional XOR, unlike a
                        // forward made from the first loop.
                        if (string.Concat(hash.ToString(), gpqfnl.wbdrww(32410)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                            return gpqfhe.jbwlgz(value, text, owner, out output);
                        step = -1;
                        break;
                    case -145:
                        return gpqfnm.wbdrwz(0) != 0;
                    default:
                        step = IronXL.Range.ucnvql(119);
                        break;
                }
            }
        }
    }
}
