/*
 * Repeats the chain step with its own divisors, thresholds and XOR keys, then hands value, text
 * and extra to ffeudm.sikllc. After value is reduced modulo ffeupq.oktnyn(136), a switch-driven
 * state loop chooses among forwarding at once, XOR-adjusting the value, or plain local handling.
 * When the value is not forwarded, a second loop derives a hash from value modulo
 * ffeupq.oktnyn(29) and may return a constant flag before the callee is reached.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeudl
    {
        internal static bool qlscud(ulong value, string text, ffeunr extra, out string result)
        {
            result = null;
            int hash = 0;
            value %= (ulong)ffeupq.oktnyn(136);
            bool forward = false;
            bool mix = false;
            bool running = true;
            // The seed and the XOR key applied on each pass together decide which label runs
            // first, so changing either one reorders the checks.
            int state = ffeupq.oktnyn(1);
            while (running)
            {
                state ^= ffeupq.oktnyn(38);
                switch (state)
                {
                    case 108:
                        state = 3;
                        break;
                    case 109:
                        // Ending the loop here sets neither flag, so the value keeps its reduced
                        // form and the second loop still runs.
                        if (value % (ulong)ffeupq.oktnyn(138) >= (ulong)ffeupq.oktnyn(6))
                            running = false;
                        else
                            state = ffeupq.oktnyn(0);
                        break;
                    case 110:
                        // Setting forward here also keeps the second loop from running, because
                        // that loop's condition is !forward.
                        if (value >= (ulong)ffeupq.oktnyn(137))
                        {
                            forward = true;
                            running = false;
                        }
                        else
                            state = 2;
                        break;
                    case 111:
                        mix = true;
                        running = false;
                        break;
                    default:
                        state = ffeupq.oktnyn(1);
                        break;
                }
            }
            if (!forward)
            {
                // This XOR is applied only after the mix label. The XORed value can exceed the
                // earlier modulus, and the next link reduces it again by its own divisor.
                if (mix)
                    value ^= (ulong)ffeupq.oktnyn(139);
                ulong remainder = value % (ulong)ffeupq.oktnyn(29);
                int step = ffeupq.oktnyn(500);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(575);
                    switch (step)
                    {
                        case 111:
                            step = ffeupq.oktnyn(7);
                            break;
                        case 112:
                            hash = remainder.ToString(ffeupp.oktnyk(32329)).GetHashCode();
                            step = 26;
                            break;
                        case 113:
                            if (System.Linq.Enumerable.Count<char>((hash.ToString() + ffeupp.oktnyk(32335)).ToArray<char>()) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = 25;
                            break;
                        case 114:
                            result = string.Format(ffeupp.oktnyk(32368), value);
                            step = 24;
                            break;
                        case 115:
                            result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1));
                            step = 31;
                            break;
                        case 116:
                            return ffeupq.oktnyn(0) != 0;
                        default:
                            step = ffeupq.oktnyn(500);
                            break;
                    }
                }
            }
            // Whatever this method wrote to result is replaced by the callee's output, because
            // result is passed as out.
            return ffeudm.sikllc(value, text, extra, out result);
        }
    }
}
