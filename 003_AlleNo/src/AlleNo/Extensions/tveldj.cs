using System;
using System.Linq;
using AlleNo.Extensions;
using static AlleNo.Extensions.tvelgg;
namespace AlleNo.Extensions
{
    internal static class tveldj
    {
        /// <summary>
        /// Runs two state loops on a narrowed seed. Unless the second loop returns early, it passes
        /// the same key and context to tveldk.drbjds.
        /// </summary>
        internal static void grfqpr(ulong seed, string licenseKey, tvelgg context)
        {
            int hash = 0;
            // All later comparisons and the value passed on use the seed after this reduction.
            seed %= (ulong)tvelid.vlqgvg(941);
            bool passed = false;
            bool reduced = false;
            int state = tvekvf.hhxiko(63);
            // Loops until a case sets passed or reduced. Unknown states go to default and restart
            // from the starting value.
            while (!passed && !reduced)
            {
                // The XOR is applied before the switch, so the case labels match the transformed
                // state, not the value assigned on the previous pass.
                state ^= tvelid.vlqgvg(27);
                switch (state)
                {
                    case -90:
                        if (seed % (ulong)tvelid.vlqgvg(483) >= (ulong)tvelid.vlqgvg(8))
                        {
                            reduced = true;
                            break;
                        }
                        state = -13;
                        break;
                    case -89:
                        state = tvekvf.hhxiko(69);
                        break;
                    case -88:
                        if (seed >= (ulong)tvelid.vlqgvg(942))
                        {
                            passed = true;
                            break;
                        }
                        state = -4;
                        break;
                    case -87:
                        // Alters seed, and the next stage receives this altered value.
                        seed ^= (ulong)tvelid.vlqgvg(943);
                        reduced = true;
                        break;
                    default:
                        state = tvekvf.hhxiko(63);
                        break;
                }
            }
            // Skipped when the first loop ended through passed.
            if (!passed)
            {
                ulong remainder = seed % (ulong)tvelid.vlqgvg(294);
                state = tvelid.vlqgvg(19);
                while (!passed)
                {
                    state ^= tvelid.vlqgvg(37);
                    switch (state)
                    {
                        case 85:
                            // The int is concatenated to a string and its characters counted, so
                            // this tests the combined text length.
                            if (Enumerable.Count(Enumerable.ToArray(hash + tvelic.vlqgvd(6210))) >= tvelid.vlqgvg(6))
                            {
                                passed = true;
                                break;
                            }
                            state = tvelid.vlqgvg(4);
                            break;
                        case 86:
                            // On .NET Core, string.GetHashCode can differ from one process to
                            // another.
                            hash = remainder.ToString(tvelic.vlqgvd(6219)).GetHashCode();
                            state = 11;
                            break;
                        case 87:
                            state = 9;
                            break;
                        case 88:
                            // Returning here skips the call to the next stage.
                            return;
                        default:
                            state = tvelid.vlqgvg(19);
                            break;
                    }
                }
            }
            tveldk.drbjds(seed, licenseKey, context);
        }
    }
}
