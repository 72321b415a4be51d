/*
 * Receives the value from nknuka, narrows it, and lets a first XOR-dispatched loop choose between
 * forwarding to nknukc.rtwgsn, exiting, or exiting with a scrambled value. A second dispatched
 * loop formats the value and derives a hash from its remainder. That loop either forwards or
 * returns a flag. All working state is local, and text and context are only forwarded.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknukb
    {
        internal static bool yfcofe(ulong value, string text, nknutt context, out string result)
        {
            int hash = default;
            result = null;
            // Modulo with this stage's own looked-up divisor; all following comparisons assume
            // this reduced range.
            value %= (ulong)nknuvs.gpkltw(203);
            int state = nknuux.vxoyrw(85);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                // The dispatch value is state XOR key, and only the four listed labels do work;
                // everything else reseeds.
                state ^= nknuvs.gpkltw(1089);
                switch (state)
                {
                    case -107:
                        state = -5;
                        break;
                    case -106:
                        if (value >= (ulong)nknuvs.gpkltw(204))
                        {
                            // Hands off when value is at least the looked-up bound; the rest of
                            // this method is skipped.
                            return nknukc.rtwgsn(value, text, context, out result);
                        }
                        state = -7;
                        break;
                    case -105:
                        // If value modulo one lookup reaches another, the first loop ends with no
                        // scramble.
                        if (value % (ulong)nknuvs.gpkltw(205) >= (ulong)nknuvs.gpkltw(41))
                        {
                            ready = true;
                            break;
                        }
                        state = nknusm.axaslw(90);
                        break;
                    case -104:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = nknuux.vxoyrw(85);
                        break;
                }
            }
            if (scramble)
            {
                // Scrambling XORs the reduced value with a looked-up constant before the remainder
                // is taken.
                value ^= (ulong)nknuvs.gpkltw(206);
            }
            ulong remainder = value % (ulong)nknuvs.gpkltw(207);
            int step = nknuvs.gpkltw(498);
            while (true)
            {
                step ^= nknuvs.gpkltw(1090);
                switch (step)
                {
                    case 113:
                        hash = remainder.ToString(nknuvr.gpkltt(8065)).GetHashCode();
                        step = 25;
                        break;
                    case 114:
                        // result must be non-null here, which holds only after the format case
                        // ran.
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = 28;
                        break;
                    case 115:
                        // Counts characters of hash text plus suffix; -7 contributes two, for
                        // example.
                        if (string.Concat(hash.ToString(), nknuvr.gpkltt(8069)).ToArray().Count() >= nknuvs.gpkltw(6))
                        {
                            return nknukc.rtwgsn(value, text, context, out result);
                        }
                        step = 30;
                        break;
                    case 116:
                        result = string.Format(nknuvr.gpkltt(8183), value);
                        step = 24;
                        break;
                    case 117:
                        step = nknuvs.gpkltw(655);
                        break;
                    case 118:
                        // Without a forward, the returned flag depends only on whether lookup
                        // index zero is nonzero.
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = nknuvs.gpkltw(498);
                        break;
                }
            }
        }
    }
}
