/*
 * Second link in the chain. It reduces the incoming value by its own table modulus, runs an outer
 * state loop that may hand off at once or mark the value for XOR mixing, and then runs an inner
 * loop that formats and hashes. It finally passes the value to jpjbyr.tcwhlm. The value that
 * arrives here has already been reduced, and possibly mixed, by jpjbyp.sygigh, so both reductions
 * compound. input and context pass through unread.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class jpjbyq
    {
        internal static bool sydcfb(ulong value, string input, jpjchf context, out string output)
        {
            int hash = 0;
            output = null;
            // This applies on top of the reduction done by the previous link. A zero table entry
            // would throw DivideByZeroException before any state is visited.
            value %= (ulong)(long)jpjcjf.wfdlyg(189);
            bool handOff = false;
            bool mixKey = false;
            bool searching = true;
            int outerState = jpjcjf.wfdlyg(44);
            while (searching)
            {
                outerState ^= jpjcjf.wfdlyg(1093);
                switch (outerState)
                {
                    case 140:
                        // The second modulo test runs on the reduced value. When it passes, the
                        // loop stops without mixing and the inner block still runs.
                        if (value % (ulong)(long)jpjcjf.wfdlyg(191) >= (ulong)(long)jpjcjf.wfdlyg(5))
                        {
                            searching = false;
                            break;
                        }
                        outerState = 6;
                        break;
                    case 141:
                        outerState = 4;
                        break;
                    case 142:
                        // At or above this bound, handOff is set together with clearing searching,
                        // so the whole inner block is skipped.
                        if (value >= (ulong)(long)jpjcjf.wfdlyg(190))
                        {
                            handOff = true;
                            searching = false;
                            break;
                        }
                        outerState = jpjcjf.wfdlyg(8);
                        break;
                    case 143:
                        mixKey = true;
                        searching = false;
                        break;
                    default:
                        outerState = jpjcjf.wfdlyg(44);
                        break;
                }
            }
            if (!handOff)
            {
                if (mixKey)
                {
                    // Casting the int entry straight to ulong sign-extends a negative key, so the
                    // XOR then also flips the value's upper 32 bits.
                    value ^= (ulong)jpjcjf.wfdlyg(192);
                }
                // This is taken once, after any mixing. The inner loop reads it only to build the
                // hash.
                ulong remainder = value % (ulong)(long)jpjcjf.wfdlyg(193);
                int innerState = jpjchp.clmcqf(112);
                while (!handOff)
                {
                    innerState ^= jpjcjf.wfdlyg(1101);
                    switch (innerState)
                    {
                        case -140:
                            innerState = jpjchp.clmcqf(111);
                            break;
                        case -139:
                            output.Substring(jpjcjf.wfdlyg(0), output.Length - jpjcjf.wfdlyg(1));
                            innerState = -9;
                            break;
                        case -138:
                            // This step reads hash, which the -136 case computes. Source order of
                            // cases says nothing about run order, so whether hash is still 0 here
                            // depends on the XOR sequence.
                            if (string.Concat(hash.ToString(), jpjcje.wfdlyd(13356)).ToArray().Count() >= jpjcjf.wfdlyg(6))
                            {
                                handOff = true;
                                break;
                            }
                            innerState = -7;
                            break;
                        case -137:
                            output = string.Format(jpjcje.wfdlyd(13367), (object)value);
                            innerState = -5;
                            break;
                        case -136:
                            hash = remainder.ToString(jpjcje.wfdlyd(13316)).GetHashCode();
                            innerState = -8;
                            break;
                        case -135:
                            // This is the only exit that bypasses the rest of the chain. The
                            // returned bool depends solely on table entry 0.
                            return jpjcjf.wfdlyg(0) != 0;
                        default:
                            innerState = jpjchp.clmcqf(112);
                            break;
                    }
                }
            }
            // Whatever jpjbyr.tcwhlm returns becomes this method's result, unless the early return
            // above was taken.
            return jpjbyr.tcwhlm(value, input, context, out output);
        }
    }
}
