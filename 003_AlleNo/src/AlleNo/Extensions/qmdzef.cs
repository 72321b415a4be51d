/*
 * Second link of the chain started in qmdzee. The same two-loop shape, with its own lookups,
 * decides whether to hand value, label and target to qmdzeg.rvnxpf. The first loop sets mix to
 * true or false, or forwards early. Once it ends, mix chooses whether value is XORed, and the
 * second loop hashes a remainder before deciding.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qmdzef
    {
        internal static void mawkmh(ulong value, string label, qmdzia target)
        {
            int hash = default;
            // The modulus here is a different lookup from qmdzee's, so value shrinks again. The
            // result stays below that modulus for every later test.
            value %= (ulong)qmdzjx.akunde(841);
            bool? mix = null;
            int state = qmdzhw.fqxeby(139);
            while (mix == null)
            {
                state ^= qmdzjx.akunde(1095);
                switch (state)
                {
                    case -146:
                        // mix becomes false when value modulo the looked-up divisor reaches the
                        // bound, which leaves value unmixed. Otherwise the loop keeps running with
                        // a new state.
                        if (value % (ulong)qmdzjx.akunde(843) >= (ulong)qmdzjx.akunde(13))
                            mix = false;
                        else
                            state = -22;
                        break;
                    case -145:
                        state = qmdzjc.jwotjh(102);
                        break;
                    case -144:
                        if (value >= (ulong)qmdzjx.akunde(842))
                        {
                            qmdzeg.rvnxpf(value, label, target);
                            return;
                        }
                        state = -11;
                        break;
                    case -143:
                        mix = true;
                        break;
                    default:
                        state = qmdzhw.fqxeby(139);
                        break;
                }
            }
            if (mix == true)
                value ^= (ulong)qmdzjx.akunde(844);
            ulong remainder = value % (ulong)qmdzjx.akunde(845);
            int step = qmdzhw.fqxeby(121);
            while (true)
            {
                step ^= qmdzjx.akunde(645);
                switch (step)
                {
                    case -145:
                        // ToArray().Count() on hash.ToString() plus the suffix equals the string's
                        // length. hash is 0 until the formatting case runs, so reaching this first
                        // gives "0": one character plus the suffix.
                        if ((hash.ToString() + qmdzjw.akundb(31759)).ToArray().Count() >= qmdzjx.akunde(6))
                        {
                            qmdzeg.rvnxpf(value, label, target);
                            return;
                        }
                        step = -28;
                        break;
                    case -144:
                        hash = remainder.ToString(qmdzjw.akundb(31764)).GetHashCode();
                        step = -7;
                        break;
                    case -143:
                        step = qmdzhw.fqxeby(120);
                        break;
                    case -142:
                        return;
                    default:
                        step = qmdzhw.fqxeby(121);
                        break;
                }
            }
        }
    }
}
