/*
 * Runs a seed through two state loops and then either returns a bool with an optional message or
 * passes the seed, key and context to thpdel.ylvtuq. The first loop chooses one of three paths:
 * hand over at once, XOR-scramble the seed, or neither. Unless the call was handed over, the
 * second loop hashes the seed's remainder and then either returns early or hands over. Every state
 * is the previous one XORed with a looked-up value, so the cases actually reached depend on what
 * the lookup helpers return.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace AlleNo.Extensions
{
    internal static class thpdek
    {
        internal static bool ueejwn(ulong seed, string key, thpdiz context, out string message)
        {
            // hash stays 0 until the second loop's hashing case runs. A count taken before that
            // sees only the single character "0".
            var hash = 0;
            message = null;
            // Brings the seed below the looked-up modulus. A modulus of zero throws
            // DivideByZeroException.
            seed %= (ulong)(thpdkw.nixbtq(769));

            var handOver = false;
            var scramble = false;
            int state = thpdig.yxywsi(77);
            while (true)
            {
                // Each pass XORs with the same lookup. A state that matches no case is reset to
                // the start value by default and then XORed again.
                state ^= thpdkw.nixbtq(95);
                switch (state)
                {
                    case -143:
                        // A break here leaves both flags false, so the seed reaches the second
                        // phase unscrambled.
                        if (seed % (ulong)(thpdkw.nixbtq(303)) >= (ulong)(thpdkw.nixbtq(5))) break;
                        state = -6;
                        continue;
                    case -142:
                        state = thpdko.xyhelc(99);
                        continue;
                    case -141:
                        // With handOver set, the second phase is skipped and the reduced seed goes
                        // straight to thpdel.
                        if (seed >= (ulong)(thpdkw.nixbtq(770))) { handOver = true; break; }
                        state = -1;
                        continue;
                    case -140:
                        scramble = true;
                        break;
                    default:
                        state = thpdig.yxywsi(77);
                        continue;
                }
                // Only a case that breaks out of the switch gets here. Every other case continues
                // the loop.
                break;
            }

            if (!handOver)
            {
                if (scramble)
                    seed ^= (ulong)thpdkw.nixbtq(771);
                // remainder is used only as input to the hash and is not passed down the chain.
                ulong remainder = seed % (ulong)(thpdkw.nixbtq(308));

                state = thpcxc.jqqmee(148);
                while (!handOver)
                {
                    state ^= thpdkw.nixbtq(1102);
                    switch (state)
                    {
                        case -137:
                            // On the early-return path, message keeps this value. When the call is
                            // handed over, the next method overwrites it through its own out
                            // parameter.
                            message = string.Format(thpdkv.nixbtn(20204), seed);
                            state = thpdig.yxywsi(87);
                            continue;
                        case -136:
                            message.Substring(thpdkw.nixbtq(0), message.Length - thpdkw.nixbtq(1));
                            state = -23;
                            continue;
                        case -135:
                            state = -20;
                            continue;
                        case -134:
                            hash = remainder.ToString(thpdkv.nixbtn(20221)).GetHashCode();
                            state = -18;
                            continue;
                        case -133:
                            // C# concatenation turns the int into decimal digits, so a hash of
                            // 12345 adds five characters and -12345 adds six. Because
                            // string.GetHashCode differs between processes on .NET Core and later,
                            // the count can change from run to run for the same seed.
                            if (Enumerable.Count(String.Concat(hash, thpdkv.nixbtn(20227)).ToArray()) >= thpdkw.nixbtq(6)) { handOver = true; break; }
                            state = -30;
                            continue;
                        // Ends the chain here. The result is whether the looked-up value is
                        // nonzero.
                        case -132: return thpdkw.nixbtq(0) != 0;
                        default:
                            state = thpcxc.jqqmee(148);
                            continue;
                    }
                }
            }
            // Both hand-over routes reach this call, the immediate one and the one from the second
            // loop.
            return thpdel.ylvtuq(seed, key, context, out message);
        }
    }
}
