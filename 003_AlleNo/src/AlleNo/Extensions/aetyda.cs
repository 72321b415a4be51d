/*
 * Works as the stage leading to aetydb.pcbsfy. It bounds seed by a modulus. A first XOR-keyed
 * state loop then forwards right away, stops, or stops with a request to XOR seed. A second loop
 * formats message, hashes the text of the remainder, and either forwards or ends the chain here
 * with aetypt.alufbp(0) != 0.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class aetyda
    {
        internal static bool mqscvs(ulong seed, string key, aetynu product, out string message)
        {
            Unsafe.SkipInit(out message);
            int hash = 0;
            seed %= (ulong)aetypt.alufbp(118);

            bool mixSeed = false;
            bool scrambling = true;
            int state = aetypt.alufbp(4);
            while (scrambling)
            {
                state ^= aetypt.alufbp(1089);
                switch (state)
                {
                    case 93:
                        // Hitting this bound means aetydb.pcbsfy decides the result, and this
                        // stage does nothing else.
                        if (seed >= (ulong)aetypt.alufbp(119))
                        {
                            return aetydb.pcbsfy(seed, key, product, out message);
                        }
                        state = aetypt.alufbp(7);
                        break;
                    case 94:
                        state = 5;
                        break;
                    case 95:
                        // As an example of the exit test, with a modulus of 10 and a threshold of
                        // 5, seed 37 leaves 7, which is at least 5, so the loop stops with no XOR.
                        if (seed % (ulong)aetypt.alufbp(120) >= (ulong)aetypt.alufbp(5))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = 59;
                        }
                        break;
                    case 96:
                        mixSeed = true;
                        scrambling = false;
                        break;
                    default:
                        state = aetypt.alufbp(4);
                        break;
                }
            }

            if (mixSeed)
            {
                seed ^= (ulong)aetypt.alufbp(121);
            }

            // If mixSeed was set, this remainder uses the XORed seed.
            var remainder = seed % (ulong)aetypt.alufbp(122);
            int step = aetypt.alufbp(25);
            while (true)
            {
                step ^= aetypt.alufbp(497);
                switch (step)
                {
                    case 90:
                        message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                        step = 8;
                        break;
                    case 91:
                        // hash changes only here; until this arm runs, the length test sees 0.
                        hash = remainder.ToString(aetyps.alufbm(32430)).GetHashCode();
                        step = aetypt.alufbp(53);
                        break;
                    case 92:
                        step = 11;
                        break;
                    case 93:
                        message = string.Format(aetyps.alufbm(32428), seed);
                        step = 13;
                        break;
                    case 94:
                        // Short hash text can fail the test: hash 0 gives "0", one character plus
                        // the suffix.
                        if (string.Concat(hash.ToString(), aetyps.alufbm(32485)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            return aetydb.pcbsfy(seed, key, product, out message);
                        }
                        step = 10;
                        break;
                    case 95:
                        // Returning here stops the chain, so aetydb.pcbsfy and the stages after it
                        // are not called.
                        return aetypt.alufbp(0) != 0;
                    default:
                        step = aetypt.alufbp(25);
                        break;
                }
            }
        }
    }
}
