/*
 * Decides a bool for a number, a key string and a fkgkrl value. Loop shrinks the number with a
 * modulo, then steps through two state machines driven by XOR, whose case values come from
 * fkgozg.fmodpn and related lookups. Depending on which cases the states land on, it either
 * returns fkgozg.fmodpn(1) != 0 itself or hands the reduced number, key, product and the out
 * message to fkgkwe.Loop, the next class in a chain of classes built the same way. key and product
 * are only passed along, never read here.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fkgkwd
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            // message is an out parameter, so it must be assigned on every path; setting it first
            // keeps it defined on the direct return, where it is null unless the inner machine has
            // formatted it.
            message = null;
            int hash = 0;
            // Keeps the input below the looked-up divisor, e.g. 123456 with a divisor of 1000
            // becomes 456; a divisor of zero makes % throw DivideByZeroException.
            pointless_number = pointless_number % (ulong)((long)fkgozg.fmodpn(3994));
            int state = fkgozg.fmodpn(4);
            for (; ; )
            {
                state ^= fkgozg.fmodpn(668);
                // Each pass XORs state with the same lookup, and only results that make state -
                // 179 fall between 0 and 3 select a case; any other value goes to default, which
                // restores the start value.
                switch (state - 179)
                {
                    case 0:
                        if (pointless_number % (ulong)((long)fkgozg.fmodpn(282)) < (ulong)((long)fkgozg.fmodpn(9)))
                        {
                            state = 7;
                            continue;
                        }
                        // break leaves only the switch, so control falls into the step machine
                        // below and the outer loop is never resumed; from there the method ends
                        // only by returning.
                        break;
                    case 1:
                        if (pointless_number >= (ulong)((long)fkgozg.fmodpn(3995)))
                        {
                            return fkgkwe.Loop(pointless_number, key, product, out message);
                        }
                        state = 2;
                        continue;
                    case 2:
                        state = 4;
                        continue;
                    case 3:
                        pointless_number ^= (ulong)((long)fkgozg.fmodpn(3996));
                        break;
                    default:
                        state = fkgozg.fmodpn(4);
                        continue;
                }
                ulong remainder = pointless_number % (ulong)((long)fkgozg.fmodpn(3997));
                int step = IronXL.Xml.Dml.CT_Camera.ifogww(78);
                for (; ; )
                {
                    step ^= fkgozg.fmodpn(676);
                    switch (step)
                    {
                        case -175:
                            step = -27;
                            continue;
                        case -174:
                            message = string.Format(fkgozf.fmodpk(517829), pointless_number);
                            step = -25;
                            continue;
                        case -173:
                            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                            step = -30;
                            continue;
                        case -172:
                            // Counts the characters of the hash's decimal text plus a looked-up
                            // suffix; a hash of -42 gives three characters ('-', '4', '2'), so a
                            // negative hash adds one to the count.
                            if (string.Concat(hash.ToString(), fkgozf.fmodpk(517844)).ToArray().Count() < fkgozg.fmodpn(6))
                            {
                                step = -26;
                                continue;
                            }
                            return fkgkwe.Loop(pointless_number, key, product, out message);
                        case -171:
                            hash = remainder.ToString(fkgozf.fmodpk(517853)).GetHashCode();
                            step = IronXL.Xml.Dml.CT_Camera.ifogww(79);
                            continue;
                        case -170:
                            return fkgozg.fmodpn(1) != 0;
                        default:
                            step = IronXL.Xml.Dml.CT_Camera.ifogww(78);
                            continue;
                    }
                }
            }
        }
    }
}
