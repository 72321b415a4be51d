/*
 * Closes this run of bool stages. It offsets the seed by the current millisecond and builds a
 * probe from the seed text and a formatted key and product. It latches the static flag kchxix when
 * the probe equals another formatting of the seed. With the flag set, a nested state loop runs
 * until its return. Otherwise the key and product, without the seed, go to fhawne.xuuivf.
 */
using System;
using System.Linq;
using IronXL.FetchAndUpdateBook;
namespace AlleNo.Extensions
{
    static class fhawga
    {
        /// <summary>
        /// Shared across calls. This method only ever sets it to true, so once latched, later calls
        /// here skip the comparison.
        /// </summary>
        internal static bool kchxix = false;
        internal static bool mksplj(ulong seed, string key, fhawpe product, out string message)
        {
            message = null;
            // Millisecond adds 0 to 999. Unchecked ulong arithmetic, the default, would wrap
            // instead of throwing near the top of the range.
            seed += (ulong)DateTime.Now.Millisecond;
            // The probe is the seed's decimal text followed by key and product inserted through a
            // format string.
            string probe = string.Concat(seed.ToString(), string.Format(IronXL.fhawrc.mftaas(2554), key, product));
            // The comparison runs only while the flag is false, so a match sets it and no later
            // call re-tests it.
            if ((kchxix ? 1 : 0) == 0) { kchxix = (probe == seed.ToString(IronXL.fhawrc.mftaas(2518))); }

            // (kchxix ? 0 : 1) == 0 holds exactly when kchxix is true.
            if ((kchxix ? 0 : 1) == 0)
            {
                int phase = fhawrd.mftaav(55);
                int state = 7;
                // The loop has no break of its own. Its only exit is the return in phase 93, so
                // the call to fhawne below is never reached from inside it.
                while (true)
                {
                    state ^= fhawrd.mftaav(514);
                    switch (state)
                    {
                        case 78:
                            state = 24;
                            continue;
                        case 79:
                            phase = fhawrd.mftaav(55);
                            state = 7;
                            continue;
                        case 80:
                            // The break statements leave only this inner switch. A handled phase
                            // is then XORed and the state is reset before the next pass.
                            switch (phase)
                            {
                                case 90: message.Substring(fhawrd.mftaav(0), message.Length - fhawrd.mftaav(1)); phase = 17; break;
                                case 91: phase = 23; break;
                                case 92: message = string.Format(IronXL.fhawrc.mftaas(2521), product); phase = fhawrd.mftaav(11); break;
                                // The one exit: the result is fhawrd.mftaav(1) != 0.
                                case 93: return fhawrd.mftaav(1) != 0;
                                default:
                                    // For an unknown phase, continue restarts the while loop
                                    // directly and skips the XOR and reset that follow the inner
                                    // switch.
                                    state = fhawrd.mftaav(1033);
                                    continue;
                            }
                            phase ^= fhawrd.mftaav(1026);
                            state = fhawrd.mftaav(4);
                            continue;
                        case 81:
                            phase ^= fhawrd.mftaav(1026);
                            state = fhawrd.mftaav(4);
                            continue;
                    }
                    state = fhawrd.mftaav(4);
                }
            }

            // Reached only with the flag false. The seed is dropped here and only key and product
            // travel on.
            return fhawne.xuuivf(key, product, out message);
        }
    }
}
