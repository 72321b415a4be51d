/*
 * Follows the same shape as its neighbours but forwards to gpqfhi.njvjoy instead. It reduces
 * value, lets the first loop choose whether to XOR it, and hashes a remainder in the second loop.
 * When no forward happens it returns a flag, with output holding value formatted through a
 * looked-up format.
 */
#nullable enable
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gpqfhh
    {
        internal static bool tdbqlx(ulong value, string? text, gpqflm owner, out string? output)
        {
            int hash = default;
            output = null;
            value %= (ulong)(long)gpqfnm.wbdrwz(691);

            // Like gpqfhj, this loop starts from gpqfnm.wbdrwz(50), but it uses a different XOR
            // key, gpqfnm.wbdrwz(1089).
            int state = gpqfnm.wbdrwz(50);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= gpqfnm.wbdrwz(1089);
                switch (state)
                {
                    case 146:
                        // A forward from this case returns immediately, so the XOR and the output
                        // formatting below never run for that call.
                        if (value >= (ulong)(long)gpqfnm.wbdrwz(692))
                            return gpqfhi.njvjoy(value, text, owner, out output);
                        state = 27;
                        break;
                    case 147:
                        if (value % (ulong)(long)gpqfnm.wbdrwz(693) >= (ulong)(long)gpqfnm.wbdrwz(6))
                            scramble = false;
                        else
                            state = 29;
                        break;
                    case 148:
                        state = 28;
                        break;
                    case 149:
                        scramble = true;
                        break;
                    default:
                        state = gpqfnm.wbdrwz(50);
                        break;
                }
            }
            if (scramble.Value)
                value ^= (ulong)gpqfnm.wbdrwz(694);

            // remainder is below both this divisor and value itself.
            ulong remainder = value % (ulong)(long)gpqfnm.wbdrwz(695);
            int step = IronXL.Range.ucnvql(114);
            while (true)
            {
                step ^= gpqfnm.wbdrwz(1043);
                switch (step)
                {
                    case -147:
                        hash = remainder.ToString(gpqfnl.wbdrww(32695)).GetHashCode();
                        step = -5;
                        break;
                    case -146:
                        // output is the only result produced locally; forwarding paths replace it
                        // with whatever the callee writes.
                        output = string.Format(gpqfnl.wbdrww(32697), (object)value);
                        step = -6;
                        break;
                    case -145:
                        step = -28;
                        break;
                    case -144:
                        if (string.Concat(hash.ToString(), gpqfnl.wbdrww(32681)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                            return gpqfhi.njvjoy(value, text, owner, out output);
                        step = -27;
                        break;
                    case -143:
                        output!.Substring(gpqfnm.wbdrwz(0), output.Length - gpqfnm.wbdrwz(1));
                        step = -7;
                        break;
                    case -142:
                        // The flag does not depend on value, text or owner, only on
                        // gpqfnm.wbdrwz(0).
                        return gpqfnm.wbdrwz(0) != 0;
                    default:
                        step = IronXL.Range.ucnvql(114);
                        break;
                }
            }
        }
    }
}
