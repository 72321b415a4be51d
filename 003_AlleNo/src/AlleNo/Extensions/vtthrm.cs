/*
 * Runs the ninth link of the seed chain, following the same two-stage pattern. The seed is reduced
 * modulo a table value. An outer XOR state machine from RangeAddress.qrqttx(48) chooses to
 * forward, keep, or scramble it, and can jump through vtthkb.jvhemn(74). For a seed that is not
 * forwarded at once, an inner machine hashes the remainder's text, checks a string length, and
 * either returns false or sets passOn. Setting passOn calls vtthrn.tdrkvu with the seed, key,
 * context and out message.
 */
using AlleNo.Extensions;
using IronXL;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vtthrm
    {
        /// <summary>
        /// The result is false from case 88 or vtthrn.tdrkvu's result. The message is null, the
        /// case 87 text, or the next link's out value.
        /// </summary>
        internal static bool fyccbd(ulong seed, string key, vtthwh context, out string message)
        {
            message = null;
            int hash = 0;
            // The seed is bounded before every test, and a seed already under the modulus is kept
            // as is.
            seed %= (ulong)vtthyg.xmfnpt(764);
            bool passOn = false;
            bool scramble = false;
            bool settled = false;
            int outerState = RangeAddress.qrqttx(48);
            // The mask from vtthyg.xmfnpt(387) is XORed into the state each pass. Labels -92 to
            // -89 are post-XOR values.
            while (!settled)
            {
                outerState ^= vtthyg.xmfnpt(387);
                switch (outerState)
                {
                case -92:
                    // A residue meeting this bound settles without scrambling. Otherwise the state
                    // moves on to -24.
                    if (seed % (ulong)vtthyg.xmfnpt(766) >= (ulong)vtthyg.xmfnpt(7))
                    {
                        settled = true;
                    }
                    else
                    {
                        outerState = -24;
                    }
                    break;
                case -91:
                    outerState = -22;
                    break;
                case -90:
                    // At or above this threshold, the seed is forwarded at once.
                    if (seed >= (ulong)vtthyg.xmfnpt(765))
                    {
                        passOn = true;
                        settled = true;
                    }
                    else
                    {
                        outerState = vtthkb.jvhemn(74);
                    }
                    break;
                case -89:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    outerState = RangeAddress.qrqttx(48);
                    break;
                }
            }
            // The inner loop runs only if the seed was not forwarded. It exits through passOn or
            // the return in case 88.
            if (!passOn)
            {
                if (scramble)
                {
                    // The scramble happens before the remainder is computed, so the hash and the
                    // forwarded seed both change.
                    seed ^= (ulong)vtthyg.xmfnpt(767);
                }
                ulong remainder = seed % (ulong)vtthyg.xmfnpt(430);
                int innerState = vtthyg.xmfnpt(12);
                while (!passOn)
                {
                    innerState ^= vtthyg.xmfnpt(960);
                    switch (innerState)
                    {
                    case 83:
                        innerState = 2;
                        break;
                    case 84:
                        // The test counts characters in the hash text plus a table string. For
                        // example, hash -1 adds 2 characters.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(30665))) >= vtthyg.xmfnpt(6))
                        {
                            passOn = true;
                        }
                        else
                        {
                            innerState = vtthyg.xmfnpt(4);
                        }
                        break;
                    case 85:
                        message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                        innerState = 9;
                        break;
                    case 86:
                        // The hash comes from the formatted remainder. It can vary between
                        // processes on hash-randomizing runtimes.
                        hash = remainder.ToString(vtthyf.xmfnpq(30641)).GetHashCode();
                        innerState = 5;
                        break;
                    case 87:
                        // The message is set to text containing the seed. It is kept only if case
                        // 88 returns.
                        message = string.Format(vtthyf.xmfnpq(30643), seed);
                        innerState = 4;
                        break;
                    case 88:
                        // This stops the chain here with a table-derived boolean.
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        innerState = vtthyg.xmfnpt(12);
                        break;
                    }
                }
            }
            // The possibly scrambled seed goes on to the tenth link.
            return vtthrn.tdrkvu(seed, key, context, out message);
        }
    }
}
