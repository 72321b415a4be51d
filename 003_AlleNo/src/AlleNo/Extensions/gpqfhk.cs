/*
 * Mirrors the earlier links with its own lookup entries. It forwards to gpqfhl.dcfqsu when value
 * meets a threshold in the first loop, or when the hash-based length reaches gpqfnm.wbdrwz(6) in
 * the second. Otherwise it returns the gpqfnm.wbdrwz(0) flag, with output set if the format step
 * ran.
 */
#nullable enable
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gpqfhk
    {
        internal static bool klgwkp(ulong value, string? text, gpqflm owner, out string? output)
        {
            int hash = default;
            output = null;
            value %= (ulong)(long)gpqfnm.wbdrwz(705);

            int state = IronXL.Range.ucnvql(97);
            bool? scramble = null;
            while (scramble == null)
            {
                // The case labels are negative here, so the start code XOR the key must be
                // negative; the XOR of two ints is negative exactly when one of them is.
                state ^= gpqfnm.wbdrwz(890);
                switch (state)
                {
                    case -141:
                        if (value >= (ulong)(long)gpqfnm.wbdrwz(706))
                            return gpqfhl.dcfqsu(value, text, owner, out output);
                        state = -8;
                        break;
                    case -140:
                        state = IronXL.Range.ucnvql(110);
                        break;
                    case -139:
                        // The bound gpqfnm.wbdrwz(23) also appears as a step code in the second
                        // loop, after the hash is computed.
                        if (value % (ulong)(long)gpqfnm.wbdrwz(707) >= (ulong)(long)gpqfnm.wbdrwz(23))
                            scramble = false;
                        else
                            state = -5;
                        break;
                    case -138:
                        scramble = true;
                        break;
                    default:
                        state = IronXL.Range.ucnvql(97);
                        break;
                }
            }
            if (scramble.Value)
                value ^= (ulong)gpqfnm.wbdrwz(708);

            // remainder is computed from the possibly XORed value, not from the input argument.
            ulong remainder = value % (ulong)(long)gpqfnm.wbdrwz(709);
            int step = gpqfnm.wbdrwz(8);
            while (true)
            {
                step ^= gpqfnm.wbdrwz(1093);
                switch (step)
                {
                    case 144:
                        step = 6;
                        break;
                    case 145:
                        if (string.Concat(hash.ToString(), gpqfnl.wbdrww(24708)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                            return gpqfhl.dcfqsu(value, text, owner, out output);
                        step = 2;
                        break;
                    case 146:
                        output!.Substring(gpqfnm.wbdrwz(0), output.Length - gpqfnm.wbdrwz(1));
                        step = 3;
                        break;
                    case 147:
                        hash = remainder.ToString(gpqfnl.wbdrww(24715)).GetHashCode();
                        step = gpqfnm.wbdrwz(23);
                        break;
                    case 148:
                        // Boxing value to object selects the string.Format(string, object)
                        // overload, so the ulong is formatted as a single argument.
                        output = string.Format(gpqfnl.wbdrww(24717), (object)value);
                        step = 4;
                        break;
                    case 149:
                        return gpqfnm.wbdrwz(0) != 0;
                    default:
                        step = gpqfnm.wbdrwz(8);
                        break;
                }
            }
        }
    }
}
