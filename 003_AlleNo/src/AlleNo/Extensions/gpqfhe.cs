/*
 * Follows the same shape as the earlier links: value is reduced and optionally XORed, and a
 * remainder is hashed. The method then either calls gpqfhf.vvghqb with the same text and owner, or
 * returns a flag with output set. Only the out parameter carries anything back besides the
 * returned bool.
 */
#nullable enable
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gpqfhe
    {
        internal static bool jbwlgz(ulong value, string? text, gpqflm owner, out string? output)
        {
            int hash = default;
            output = null;
            value %= (ulong)(long)gpqfnm.wbdrwz(679);

            // state starts from gpqfnm.wbdrwz(74), and the default case resets it to the same
            // entry, so an unlisted code goes back to the first XOR.
            int state = gpqfnm.wbdrwz(74);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= gpqfnm.wbdrwz(1097);
                switch (state)
                {
                    case 141:
                        // When the remainder test fails, state becomes gpqfnm.wbdrwz(0), the same
                        // entry that also supplies the final return value.
                        if (value % (ulong)(long)gpqfnm.wbdrwz(681) >= (ulong)(long)gpqfnm.wbdrwz(28))
                            scramble = false;
                        else
                            state = gpqfnm.wbdrwz(0);
                        break;
                    case 142:
                        state = 30;
                        break;
                    case 143:
                        if (value >= (ulong)(long)gpqfnm.wbdrwz(680))
                            return gpqfhf.vvghqb(value, text, owner, out output);
                        state = 29;
                        break;
                    case 144:
                        scramble = true;
                        break;
                    default:
                        state = gpqfnm.wbdrwz(74);
                        break;
                }
            }
            if (scramble.Value)
                value ^= (ulong)gpqfnm.wbdrwz(682);

            ulong remainder = value % (ulong)(long)gpqfnm.wbdrwz(490);
            // The step chain starts and restarts from gpqfnt.wbdryt(142) and is keyed by
            // gpqfnm.wbdrwz(1052), the key that gpqfhb also uses.
            int step = gpqfnt.wbdryt(142);
            while (true)
            {
                step ^= gpqfnm.wbdrwz(1052);
                switch (step)
                {
                    case -137:
                        if (string.Concat(hash.ToString(), gpqfnl.wbdrww(32385)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                            return gpqfhf.vvghqb(value, text, owner, out output);
                        step = -18;
                        break;
                    case -136:
                        step = gpqfnt.wbdryt(146);
                        break;
                    case -135:
                        // remainder.ToString with a format string yields text whose GetHashCode
                        // becomes hash, which only feeds the length test.
                        hash = remainder.ToString(gpqfnl.wbdrww(32368)).GetHashCode();
                        step = -30;
                        break;
                    case -134:
                        output!.Substring(gpqfnm.wbdrwz(0), output.Length - gpqfnm.wbdrwz(1));
                        step = -23;
                        break;
                    case -133:
                        output = string.Format(gpqfnl.wbdrww(32258), (object)value);
                        step = -17;
                        break;
                    case -132:
                        return gpqfnm.wbdrwz(0) != 0;
                    default:
                        step = gpqfnt.wbdryt(142);
                        break;
                }
            }
        }
    }
}
