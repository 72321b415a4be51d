/*
 * Runs the eighth link of the seed chain. The seed is cut down by a table modulus. An outer state
 * machine, started from RangeAddress.qrqttx(56) and XORed with vtthyg.xmfnpt(495), decides to
 * forward, keep, or scramble the seed. An inner machine, used when the seed is not forwarded at
 * once, hashes the remainder's text and tests a string length. It then either returns false or
 * sets passOn, leading to vtthrm.fyccbd with the same key, context and out message.
 */
using AlleNo.Extensions;
using IronXL;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vtthrl
    {
        /// <summary>
        /// The return value is false from case 87 or the next link's value. The message is null,
        /// the case 82 text, or the callee's out value.
        /// </summary>
        internal static bool kuppmp(ulong seed, string key, vtthwh context, out string message)
        {
            message = null;
            int hash = 0;
            // All thresholds below compare against this reduced seed, so a seed under the modulus
            // is used unchanged.
            seed %= (ulong)vtthyg.xmfnpt(760);
            bool passOn = false;
            bool scramble = false;
            bool settled = false;
            int outerState = RangeAddress.qrqttx(56);
            // The state is XORed each pass before dispatch. Jumps such as -5, -6 and qrqttx(49)
            // are pre-XOR targets, and unmatched values restart via default.
            while (!settled)
            {
                outerState ^= vtthyg.xmfnpt(495);
                switch (outerState)
                {
                case -86:
                    // A reduced seed at or above this bound skips hashing and is forwarded
                    // unscrambled.
                    if (seed >= (ulong)vtthyg.xmfnpt(761))
                    {
                        passOn = true;
                        settled = true;
                    }
                    else
                    {
                        outerState = RangeAddress.qrqttx(49);
                    }
                    break;
                case -85:
                    // Meeting this residue bound settles the loop with no scramble.
                    if (seed % (ulong)vtthyg.xmfnpt(762) >= (ulong)vtthyg.xmfnpt(6))
                    {
                        settled = true;
                    }
                    else
                    {
                        outerState = -6;
                    }
                    break;
                case -84:
                    outerState = -5;
                    break;
                case -83:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    outerState = RangeAddress.qrqttx(56);
                    break;
                }
            }
            // The inner loop leaves only through passOn or the return in case 87.
            if (!passOn)
            {
                if (scramble)
                {
                    // The seed is XORed before the remainder, so the scramble carries into the
                    // hash and the forwarded value.
                    seed ^= (ulong)vtthyg.xmfnpt(763);
                }
                ulong remainder = seed % (ulong)vtthyg.xmfnpt(61);
                int innerState = vtthyg.xmfnpt(12);
                while (!passOn)
                {
                    innerState ^= vtthyg.xmfnpt(1083);
                    switch (innerState)
                    {
                    case 82:
                        // The message is set from the current seed. A forwarding call overwrites
                        // it.
                        message = string.Format(vtthyf.xmfnpq(30694), seed);
                        innerState = 0;
                        break;
                    case 83:
                        // The remainder's formatted text is hashed. String hash codes may differ
                        // between processes.
                        hash = remainder.ToString(vtthyf.xmfnpq(30684)).GetHashCode();
                        innerState = vtthyg.xmfnpt(5);
                        break;
                    case 84:
                        message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                        innerState = 3;
                        break;
                    case 85:
                        innerState = 1;
                        break;
                    case 86:
                        // The hash text joined with a table string is measured against a bound. A
                        // hash still at 0 adds one character.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(30686))) >= vtthyg.xmfnpt(6))
                        {
                            passOn = true;
                        }
                        else
                        {
                            innerState = 6;
                        }
                        break;
                    case 87:
                        // This returns a table-derived boolean, and no later link runs.
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        innerState = vtthyg.xmfnpt(12);
                        break;
                    }
                }
            }
            // The bounded, possibly scrambled seed moves to the ninth link with the key and
            // context unchanged.
            return vtthrm.fyccbd(seed, key, context, out message);
        }
    }
}
