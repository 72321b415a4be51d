/*
 * Tests a 64-bit value and either settles the outcome itself or passes the work to ffeudl.qlscud,
 * the next link of a chain that carries the same value, text and extra along. The value is first
 * reduced modulo a looked-up divisor. A first switch loop then marks it for forwarding, for an XOR
 * adjustment, or for neither. Unless the value is forwarded, a second loop hashes a remainder and
 * either returns a constant bool or falls through to the chained call, whose out string becomes
 * this method's result.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeudk
    {
        /// <summary>
        /// text and extra are never read here, only passed on. result is reset to null so the out
        /// parameter is assigned on every path.
        /// </summary>
        internal static bool ruxlil(ulong value, string text, ffeunr extra, out string result)
        {
            result = null;
            int hash = 0;
            // If ffeupq.oktnyn(132) yields zero, this modulo throws DivideByZeroException.
            value %= (ulong)ffeupq.oktnyn(132);
            bool forward = false;
            bool mix = false;
            bool running = true;
            // Every pass XORs state with the same key before the switch, so the numbers stored
            // inside the cases are next states before that XOR, not case labels.
            int state = IronXL.Options.LoadingOptions.aukgyo(83);
            while (running)
            {
                state ^= ffeupq.oktnyn(575);
                switch (state)
                {
                    case -114:
                        // At or above the threshold, the reduced value is forwarded untouched and
                        // the whole second block is skipped.
                        if (value >= (ulong)ffeupq.oktnyn(133))
                        {
                            forward = true;
                            running = false;
                        }
                        else
                            state = -28;
                        break;
                    case -113:
                        // Ending the loop here leaves both forward and mix false, so the value is
                        // not XORed but the second loop still runs.
                        if (value % (ulong)ffeupq.oktnyn(35) >= (ulong)ffeupq.oktnyn(6))
                            running = false;
                        else
                            state = -6;
                        break;
                    case -112:
                        state = -5;
                        break;
                    case -111:
                        mix = true;
                        running = false;
                        break;
                    default:
                        state = IronXL.Options.LoadingOptions.aukgyo(83);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    value ^= (ulong)ffeupq.oktnyn(134);
                ulong remainder = value % (ulong)ffeupq.oktnyn(135);
                int step = IronXL.Options.LoadingOptions.aukgyo(78);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(38);
                    switch (step)
                    {
                        case -117:
                            hash = remainder.ToString(ffeupp.oktnyk(32339)).GetHashCode();
                            step = -30;
                            break;
                        case -116:
                            result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1));
                            step = -1;
                            break;
                        case -115:
                            if (System.Linq.Enumerable.Count<char>((hash.ToString() + ffeupp.oktnyk(32337)).ToArray<char>()) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = -31;
                            break;
                        case -114:
                            result = string.Format(ffeupp.oktnyk(32345), value);
                            step = -29;
                            break;
                        case -113:
                            step = ffeuoa.dpyrwh(109);
                            break;
                        case -112:
                            // This exits without calling the rest of the chain. The bool returned
                            // is whether ffeupq.oktnyn(0) is non-zero.
                            return ffeupq.oktnyn(0) != 0;
                        default:
                            step = IronXL.Options.LoadingOptions.aukgyo(78);
                            break;
                    }
                }
            }
            return ffeudl.qlscud(value, text, extra, out result);
        }
    }
}
