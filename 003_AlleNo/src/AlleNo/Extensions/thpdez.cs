/*
 * Twelfth void link. It reduces the seed, then phase one hands over immediately for large seeds,
 * marks the seed for XOR scrambling, or does neither. Phase two hashes the remainder and either
 * returns, which ends the chain, or hands over to thpdfa.pajfpb. Only the seed may change. key and
 * context are passed through.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace AlleNo.Extensions
{
    internal static class thpdez
    {
        internal static void xmitgz(ulong seed, string key, thpdiz context)
        {
            var hash = 0;
            // Zero from the lookup would throw DivideByZeroException.
            seed %= (ulong)(thpdkw.nixbtq(819));

            var handOver = false;
            var scramble = false;
            int state = thpdkw.nixbtq(34);
            while (true)
            {
                // The XOR key is applied each pass, and default resets the state.
                state ^= thpdkw.nixbtq(1100);
                switch (state)
                {
                    case 140:
                        state = thpdkw.nixbtq(37);
                        continue;
                    case 141:
                        // A hand-over skips hashing.
                        if (seed >= (ulong)(thpdkw.nixbtq(820))) { handOver = true; break; }
                        state = 9;
                        continue;
                    case 142:
                        // This threshold uses a different lookup index from most links.
                        if (seed % (ulong)(thpdkw.nixbtq(821)) >= (ulong)(thpdkw.nixbtq(38))) break;
                        state = 8;
                        continue;
                    case 143:
                        scramble = true;
                        break;
                    default:
                        state = thpdkw.nixbtq(34);
                        continue;
                }
                break;
            }

            if (!handOver)
            {
                if (scramble)
                    seed ^= (ulong)thpdkw.nixbtq(822);
                ulong remainder = seed % (ulong)(thpdkw.nixbtq(823));

                state = thpdig.yxywsi(89);
                while (!handOver)
                {
                    state ^= thpdkw.nixbtq(1102);
                    switch (state)
                    {
                        case -151:
                            // If hashing has not run yet, hash is 0 and contributes "0".
                            if (Enumerable.Count((hash + thpdkv.nixbtn(20423)).ToArray()) >= thpdkw.nixbtq(6)) { handOver = true; break; }
                            state = -7;
                            continue;
                        case -150:
                            state = -1;
                            continue;
                        case -149:
                            // The format for remainder is looked up before hashing.
                            hash = remainder.ToString(thpdkv.nixbtn(20430)).GetHashCode();
                            state = -4;
                            continue;
                        // Ends the chain.
                        case -148: return;
                        default:
                            state = thpdig.yxywsi(89);
                            continue;
                    }
                }
            }
            // Hands the seed on.
            thpdfa.pajfpb(seed, key, context);
        }
    }
}
