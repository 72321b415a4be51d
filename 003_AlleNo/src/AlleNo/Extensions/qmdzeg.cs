/*
 * Third step of the chain, forwarding to qmdzeh.qfmysp under the same pattern. It reduces value by
 * a looked-up modulus, then runs a state loop that settles mix or forwards at once. It optionally
 * XORs value, then runs a second loop that hashes a formatted remainder and either forwards or
 * returns. No field is read or written here.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qmdzeg
    {
        /// <summary>
        /// target and label are passed through untouched. Only value is transformed, and only in
        /// the local copy.
        /// </summary>
        internal static void rvnxpf(ulong value, string label, qmdzia target)
        {
            int hash = default;
            value %= (ulong)qmdzjx.akunde(846);
            bool? mix = null;
            int state = qmdzhf.rurdag(133);
            while (mix == null)
            {
                state ^= qmdzjx.akunde(1091);
                switch (state)
                {
                    case -139:
                        if (value % (ulong)qmdzjx.akunde(848) >= (ulong)qmdzjx.akunde(33))
                            mix = false;
                        else
                            state = -19;
                        break;
                    case -138:
                        state = qmdzhw.fqxeby(132);
                        break;
                    case -137:
                        if (value >= (ulong)qmdzjx.akunde(847))
                        {
                            qmdzeh.qfmysp(value, label, target);
                            return;
                        }
                        state = -32;
                        break;
                    case -136:
                        mix = true;
                        break;
                    default:
                        state = qmdzhf.rurdag(133);
                        break;
                }
            }
            // Mixing happens after the first loop only when the case that sets mix to true was
            // reached. With mix false, value keeps its reduced form.
            if (mix == true)
                value ^= (ulong)qmdzjx.akunde(849);
            ulong remainder = value % (ulong)qmdzjx.akunde(301);
            int step = qmdzjx.akunde(0);
            while (true)
            {
                step ^= qmdzjx.akunde(75);
                switch (step)
                {
                    case 141:
                        step = qmdzjx.akunde(5);
                        break;
                    case 142:
                        if ((hash.ToString() + qmdzjw.akundb(31769)).ToArray().Count() >= qmdzjx.akunde(6))
                        {
                            qmdzeh.qfmysp(value, label, target);
                            return;
                        }
                        step = 31;
                        break;
                    case 143:
                        // string.GetHashCode is not guaranteed stable between processes, so the
                        // length check that follows can choose differently from one run to the
                        // next.
                        hash = remainder.ToString(qmdzjw.akundb(31846)).GetHashCode();
                        step = 1;
                        break;
                    case 144:
                        return;
                    default:
                        step = qmdzjx.akunde(0);
                        break;
                }
            }
        }
    }
}
