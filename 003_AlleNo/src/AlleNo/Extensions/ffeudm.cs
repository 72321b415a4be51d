/*
 * Forms another stage of the value-check chain and passes on to ffeudn.gubaiw. State values here
 * come from ffeuoa.dpyrwh and ffeupc.nbaebc as well as ffeupq.oktnyn. The flow matches the
 * neighbouring stages: reduce value, decide between forward, mix or neither in a first loop, then
 * hash and possibly return in a second loop.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeudm
    {
        internal static bool sikllc(ulong value, string text, ffeunr extra, out string result)
        {
            result = null;
            int hash = 0;
            // Reduction by ffeupq.oktnyn(140) bounds value before the threshold test against
            // ffeupq.oktnyn(141). A value already reduced by ffeudl is reduced again here.
            value %= (ulong)ffeupq.oktnyn(140);
            bool forward = false;
            bool mix = false;
            bool running = true;
            int state = ffeuoa.dpyrwh(117);
            while (running)
            {
                state ^= ffeupq.oktnyn(36);
                switch (state)
                {
                    case -115:
                        // Unlike the first two stages, the lower bound here is ffeupq.oktnyn(17)
                        // rather than ffeupq.oktnyn(6).
                        if (value % (ulong)ffeupq.oktnyn(142) >= (ulong)ffeupq.oktnyn(17))
                            running = false;
                        else
                            state = ffeupc.nbaebc(86);
                        break;
                    case -114:
                        state = -30;
                        break;
                    case -113:
                        if (value >= (ulong)ffeupq.oktnyn(141))
                        {
                            forward = true;
                            running = false;
                        }
                        else
                            state = -31;
                        break;
                    case -112:
                        mix = true;
                        running = false;
                        break;
                    default:
                        // Any unmatched state is reseeded from ffeuoa.dpyrwh(117), so the loop
                        // keeps cycling instead of falling out.
                        state = ffeuoa.dpyrwh(117);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    value ^= (ulong)ffeupq.oktnyn(143);
                // remainder feeds only the hash. value itself, possibly XORed, is what gets
                // formatted and forwarded.
                ulong remainder = value % (ulong)ffeupq.oktnyn(144);
                int step = ffeuoa.dpyrwh(107);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(37);
                    switch (step)
                    {
                        case -110:
                            result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1));
                            step = -28;
                            break;
                        case -109:
                            // For a negative hash, hash.ToString() includes a leading minus sign,
                            // so the length being counted is one character longer than for a
                            // positive hash with the same digits.
                            if (System.Linq.Enumerable.Count<char>((hash.ToString() + ffeupp.oktnyk(32000)).ToArray<char>()) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = -25;
                            break;
                        case -108:
                            result = string.Format(ffeupp.oktnyk(32009), value);
                            step = -31;
                            break;
                        case -107:
                            hash = remainder.ToString(ffeupp.oktnyk(32056)).GetHashCode();
                            step = -32;
                            break;
                        case -106:
                            step = -27;
                            break;
                        case -105:
                            // Returning here ends the whole chain early and leaves result as the
                            // second loop last set it.
                            return ffeupq.oktnyn(0) != 0;
                        default:
                            step = ffeuoa.dpyrwh(107);
                            break;
                    }
                }
            }
            return ffeudn.gubaiw(value, text, extra, out result);
        }
    }
}
