/*
 * Chain step between fkgkwi and fkgkwk. The number is taken modulo fkgozg.fmodpn(4018), then an
 * outer machine keyed by fkgozg.fmodpn(686) tests its remainder, checks it against an upper bound,
 * or flips bits with a lookup. The inner machine formats message, hashes a further remainder, and
 * forwards to fkgkwk.Loop or returns fkgozg.fmodpn(1) != 0, passing key and product along
 * unchanged.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fkgkwj
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number = pointless_number % (ulong)((long)fkgozg.fmodpn(4018));
            // state begins at fkgozg.fmodpn(456), and default resets it to the same value, so a
            // pass that misses every case starts again from the same point.
            int state = fkgozg.fmodpn(456);
            for (; ; )
            {
                state ^= fkgozg.fmodpn(686);
                switch (state - 174)
                {
                    case 0:
                        // Remainder test: with a divisor of 50 and a bound of 6, 103 (remainder 3)
                        // sets state to 31, while 148 (remainder 48) breaks out to the step
                        // machine.
                        if (pointless_number % (ulong)((long)fkgozg.fmodpn(3762)) < (ulong)((long)fkgozg.fmodpn(6)))
                        {
                            state = 31;
                            continue;
                        }
                        break;
                    case 1:
                        state = 1;
                        continue;
                    case 2:
                        // The upper-bound check sits in case 2 here, so in this step it runs only
                        // when the XOR lands on 176.
                        if (pointless_number >= (ulong)((long)fkgozg.fmodpn(4019)))
                        {
                            return fkgkwk.Loop(pointless_number, key, product, out message);
                        }
                        state = fkgozg.fmodpn(1);
                        continue;
                    case 3:
                        pointless_number ^= (ulong)((long)fkgozg.fmodpn(4020));
                        break;
                    default:
                        state = fkgozg.fmodpn(456);
                        continue;
                }
                ulong remainder = pointless_number % (ulong)((long)fkgozg.fmodpn(4021));
                // step starts from fkgoyw.gvfngo(86) rather than fkgozg.fmodpn, and default resets
                // it to the same call, so that lookup sets where the inner machine enters.
                int step = fkgoyw.gvfngo(86);
                for (; ; )
                {
                    step ^= fkgozg.fmodpn(690);
                    switch (step)
                    {
                        case -176:
                            hash = remainder.ToString(fkgozf.fmodpk(517727)).GetHashCode();
                            step = -8;
                            continue;
                        case -175:
                            message = string.Format(fkgozf.fmodpk(517729), pointless_number);
                            step = IronXL.Xml.Dml.CT_Camera.ifogww(76);
                            continue;
                        case -174:
                            step = -2;
                            continue;
                        case -173:
                            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                            step = -7;
                            continue;
                        case -172:
                            // A hash text shorter than fkgozg.fmodpn(6) keeps the step machine
                            // running; only a long enough one forwards to fkgkwk.
                            if (string.Concat(hash.ToString(), fkgozf.fmodpk(517745)).ToArray().Count() < fkgozg.fmodpn(6))
                            {
                                step = -3;
                                continue;
                            }
                            return fkgkwk.Loop(pointless_number, key, product, out message);
                        case -171:
                            return fkgozg.fmodpn(1) != 0;
                        default:
                            step = fkgoyw.gvfngo(86);
                            continue;
                    }
                }
            }
        }
    }
}
