/*
 * Reduces value by a looked-up modulus, runs two XOR-keyed switch loops, and either hands the
 * value on to gpqfhb.vkeuuu or formats it into output and returns a flag. The first loop settles
 * whether value is XORed once more. The second hashes a remainder and may forward again. text and
 * owner are only passed along.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gpqfha
    {
        internal static bool vqfhki(ulong value, string? text, gpqflm owner, out string? output)
        {
            int hash = default;
            output = null;
            // The int from gpqfnm.wbdrwz goes through long before ulong, so a negative entry
            // sign-extends; for example, -1 becomes 18446744073709551615. A zero entry throws
            // DivideByZeroException.
            value %= (ulong)(long)gpqfnm.wbdrwz(661);

            int state = gpqfnm.wbdrwz(748);
            bool? scramble = null;
            // Each pass XORs state with a fixed key before the switch, so a value stored in a case
            // is the pre-key code of the next case.
            while (scramble == null)
            {
                state ^= gpqfnm.wbdrwz(1093);
                switch (state)
                {
                    case 135:
                        if (value % (ulong)(long)gpqfnm.wbdrwz(663) >= (ulong)(long)gpqfnm.wbdrwz(5))
                            scramble = false;
                        else
                            state = 28;
                        break;
                    case 136:
                        // Forwarding here passes value before any XOR, and the callee's bool and
                        // output become this method's own.
                        if (value >= (ulong)(long)gpqfnm.wbdrwz(662))
                            return gpqfhb.vkeuuu(value, text, owner, out output);
                        state = gpqfnm.wbdrwz(38);
                        break;
                    case 137:
                        state = 31;
                        break;
                    case 138:
                        scramble = true;
                        break;
                    default:
                        state = gpqfnm.wbdrwz(748);
                        break;
                }
            }
            if (scramble.Value)
                value ^= (ulong)gpqfnm.wbdrwz(664);

            ulong remainder = value % (ulong)(long)gpqfnm.wbdrwz(665);
            int step = gpqfnm.wbdrwz(1003);
            while (true)
            {
                step ^= gpqfnm.wbdrwz(1097);
                switch (step)
                {
                    case 138:
                        step = 26;
                        break;
                    case 139:
                        hash = remainder.ToString(gpqfnl.wbdrww(24919)).GetHashCode();
                        step = 28;
                        break;
                    case 140:
                        // The count is the digits of hash, plus a minus sign if hash is negative,
                        // plus the suffix length.
                        if (string.Concat(hash.ToString(), gpqfnl.wbdrww(24921)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                            return gpqfhb.vkeuuu(value, text, owner, out output);
                        step = 30;
                        break;
                    case 141:
                        output!.Substring(gpqfnm.wbdrwz(0), output.Length - gpqfnm.wbdrwz(1));
                        step = gpqfnm.wbdrwz(74);
                        break;
                    case 142:
                        output = string.Format(gpqfnl.wbdrww(24881), (object)value);
                        step = 29;
                        break;
                    case 143:
                        return gpqfnm.wbdrwz(0) != 0;
                    default:
                        step = gpqfnm.wbdrwz(1003);
                        break;
                }
            }
        }
    }
}
