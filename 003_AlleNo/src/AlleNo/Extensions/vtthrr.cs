/*
 * Runs the first link of a void seed chain that vtthrq starts. The seed is reduced modulo a table
 * value. An outer state machine, started from RangeAddress.qrqttx(57) and XORed with
 * vtthyg.xmfnpt(1081), decides whether to forward the seed, keep it, or scramble it. For a seed
 * that is not forwarded at once, an inner machine either returns without further calls or sets
 * passOn and calls vtthrs.uxlwhp. No out message is produced in this variant.
 */
using AlleNo.Extensions;
using IronXL;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vtthrr
    {
        /// <summary>
        /// Nothing is returned. The only visible effect is whether vtthrs.uxlwhp gets called and
        /// with which seed.
        /// </summary>
        internal static void iudqqs(ulong seed, string key, vtthwh context)
        {
            int hash = 0;
            // The seed is bounded before the tests, and a seed below the modulus stays unchanged.
            seed %= (ulong)vtthyg.xmfnpt(776);
            bool passOn = false;
            bool scramble = false;
            bool settled = false;
            int outerState = RangeAddress.qrqttx(57);
            // Labels -81 to -78 are post-XOR values, while assigned targets such as -22, -23 and
            // vtthkb.jvhemn(74) are XORed on the next pass. Default restarts unmatched states.
            while (!settled)
            {
                outerState ^= vtthyg.xmfnpt(1081);
                switch (outerState)
                {
                case -81:
                    // Reduced seeds at or above this bound are forwarded at once, skipping the
                    // inner loop.
                    if (seed >= (ulong)vtthyg.xmfnpt(777))
                    {
                        passOn = true;
                        settled = true;
                    }
                    else
                    {
                        outerState = vtthkb.jvhemn(74);
                    }
                    break;
                case -80:
                    // A residue meeting this bound settles without scrambling.
                    if (seed % (ulong)vtthyg.xmfnpt(279) >= (ulong)vtthyg.xmfnpt(7))
                    {
                        settled = true;
                    }
                    else
                    {
                        outerState = -23;
                    }
                    break;
                case -79:
                    outerState = -22;
                    break;
                case -78:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    outerState = RangeAddress.qrqttx(57);
                    break;
                }
            }
            // The inner loop ends either by setting passOn, which leads to the forwarding call, or
            // by the bare return in case 84.
            if (!passOn)
            {
                if (scramble)
                {
                    // The scramble comes before the remainder, so it affects both the hash input
                    // and the seed handed to vtthrs.
                    seed ^= (ulong)vtthyg.xmfnpt(778);
                }
                ulong remainder = seed % (ulong)vtthyg.xmfnpt(779);
                int innerState = vtthyg.xmfnpt(1);
                while (!passOn)
                {
                    innerState ^= vtthyg.xmfnpt(1082);
                    switch (innerState)
                    {
                    case 81:
                        innerState = vtthyg.xmfnpt(5);
                        break;
                    case 82:
                        // The remainder's formatted text is hashed. On hash-randomizing runtimes,
                        // the value can differ between processes.
                        hash = remainder.ToString(vtthyf.xmfnpq(28706)).GetHashCode();
                        innerState = 0;
                        break;
                    case 83:
                        // The test counts characters of the hash text plus a table string. For
                        // example, if hash is still 0, the hash part adds one character.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(28716))) >= vtthyg.xmfnpt(6))
                        {
                            passOn = true;
                        }
                        else
                        {
                            innerState = 7;
                        }
                        break;
                    case 84:
                        // This returns early, and vtthrs.uxlwhp is not called.
                        return;
                    default:
                        innerState = vtthyg.xmfnpt(1);
                        break;
                    }
                }
            }
            // The reduced, possibly scrambled seed is forwarded with the key and context
            // unchanged.
            vtthrs.uxlwhp(seed, key, context);
        }
    }
}
