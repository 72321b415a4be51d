/*
 * Fifth link, passing to qmdzej.avfuaj. It applies a modulus to value, then runs a loop that fixes
 * mix or forwards early, followed by an optional XOR. A final loop computes a hash of a formatted
 * remainder. It forwards only when the hash text plus a suffix is long enough, and otherwise
 * returns.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qmdzei
    {
        internal static void rpyawu(ulong value, string label, qmdzia target)
        {
            int hash = default;
            // A zero divisor from the lookup would make this throw DivideByZeroException before
            // any forwarding happens.
            value %= (ulong)qmdzjx.akunde(855);
            bool? mix = null;
            int state = qmdzjx.akunde(5);
            while (mix == null)
            {
                state ^= qmdzjx.akunde(1092);
                switch (state)
                {
                    case 149:
                        if (value >= (ulong)qmdzjx.akunde(856))
                        {
                            qmdzej.avfuaj(value, label, target);
                            return;
                        }
                        state = qmdzjx.akunde(0);
                        break;
                    case 150:
                        state = 1;
                        break;
                    case 151:
                        // Both operands come from lookups. A value whose remainder is below the
                        // bound leaves mix null, and the loop goes on with state set to 15 before
                        // the next XOR.
                        if (value % (ulong)qmdzjx.akunde(857) >= (ulong)qmdzjx.akunde(8))
                            mix = false;
                        else
                            state = 15;
                        break;
                    case 152:
                        mix = true;
                        break;
                    default:
                        state = qmdzjx.akunde(5);
                        break;
                }
            }
            if (mix == true)
                value ^= (ulong)qmdzjx.akunde(858);
            ulong remainder = value % (ulong)qmdzjx.akunde(859);
            int step = qmdzjx.akunde(7);
            while (true)
            {
                step ^= qmdzjx.akunde(1091);
                switch (step)
                {
                    case 143:
                        step = qmdzjx.akunde(48);
                        break;
                    case 144:
                        if ((hash.ToString() + qmdzjw.akundb(31813)).ToArray().Count() >= qmdzjx.akunde(6))
                        {
                            qmdzej.avfuaj(value, label, target);
                            return;
                        }
                        step = 7;
                        break;
                    case 145:
                        hash = remainder.ToString(qmdzjw.akundb(31810)).GetHashCode();
                        step = 5;
                        break;
                    // Reaching this case ends the method with no call onward, so value, label and
                    // target stop here.
                    case 146:
                        return;
                    default:
                        step = qmdzjx.akunde(7);
                        break;
                }
            }
        }
    }
}
