/*
 * Takes the seed from vtthtq, reduces it and possibly masks it. A flattened loop over step and
 * branch then builds a formatted string from the remainder and tests its length. It either hands
 * off to vtthts.xyrhcw or returns a looked-up bool from the loop's own exit. text and context are
 * only passed along.
 */
using System.Linq;
using System;
using IronXL;
using AlleNo.Extensions;
namespace AlleNo.Extensions
{
    internal static class vtthtr
    {
        internal static bool hdseuc(ulong seed, string text, vtthwh context)
        {
            string formatted = default(string);
            seed %= (ulong)vtthyg.xmfnpt(982);
            if ((decimal)seed < vtthyg.xmfnpt(39))
            {
                if (seed % (ulong)vtthyg.xmfnpt(57) < (ulong)vtthyg.xmfnpt(402))
                    seed ^= (ulong)vtthyg.xmfnpt(983);
                var reduced = seed % (ulong)vtthyg.xmfnpt(984);
                int branch = vtthyg.xmfnpt(48);
                // Case 89 sets branch and step back to these same starting values, which restarts
                // the machine from the beginning.
                int step = 15;
                for (; ; )
                {
                    step ^= vtthyg.xmfnpt(1083);
                    switch (step)
                    {
                        case 88:
                            switch (branch)
                            {
                                case 81: branch = 10; break;
                                case 82:
                                    // The format string is looked up from vtthyf.xmfnpq; reduced
                                    // itself is a ulong remainder and never leaves this method.
                                    formatted = reduced.ToString(vtthyf.xmfnpq(29282));
                                    branch = 8;
                                    break;
                                case 83:
                                    if (string.Concat(formatted, vtthyf.xmfnpq(29268)).ToArray().Count() >= vtthyg.xmfnpt(6))
                                        return vtthts.xyrhcw(seed, text, context);
                                    branch = 15;
                                    break;
                                case 84: return vtthyg.xmfnpt(0) != 0;
                                default: step = vtthyg.xmfnpt(42); continue;
                            }
                            branch ^= vtthyg.xmfnpt(1081);
                            break;
                        case 89: branch = vtthyg.xmfnpt(48); step = 15; continue;
                        case 90: step = 14; continue;
                        case 91: branch ^= vtthyg.xmfnpt(1081); break;
                    }
                    step = vtthyg.xmfnpt(20);
                }
            }
            return vtthts.xyrhcw(seed, text, context);
        }
    }
}
