using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Chain step that forwards to fhawlb.
    /// </summary>
    internal static class fhawla
    {
        /// <summary>
        /// Ends at case 90 or calls tdfxre.
        /// </summary>
        internal static void avryap(ulong index, string seed, fhawpe key)
        {
            int hash = default;
            // The index is reduced before branching, so all tests use the bounded value.
            index %= (ulong)(long)fhawrd.mftaav(826);
            bool forward = false;
            bool reduce = false;
            bool scramble = false;
            // Unmatched states go back to this start.
            int state = fhawpw.fkqaqy(46);
            while (!forward && !reduce)
            {
                state ^= fhawrd.mftaav(1042);
                switch (state)
                {
                    case -88:
                        // This remainder test decides whether the reduce block runs.
                        if (index % (ulong)(long)fhawrd.mftaav(828) >= (ulong)(long)fhawrd.mftaav(4))
                            reduce = true;
                        else
                            state = fhawpw.fkqaqy(24);
                        break;
                    case -87:
                        state = -5;
                        break;
                    case -86:
                        // A high reduced index forwards directly.
                        if (index >= (ulong)(long)fhawrd.mftaav(827))
                            forward = true;
                        else
                            state = -6;
                        break;
                    case -85:
                        // Setting both flags puts the XOR before num.
                        scramble = true;
                        reduce = true;
                        break;
                    default:
                        state = fhawpw.fkqaqy(46);
                        break;
                }
            }

            if (reduce)
            {
                if (scramble)
                {
                    // The XOR changes the forwarded index.
                    index ^= (ulong)fhawrd.mftaav(829);
                }
                // num is used only for the hash check.
                ulong num = index % (ulong)(long)fhawrd.mftaav(830);
                state = fhawrd.mftaav(11);
                while (!forward)
                {
                    state ^= fhawrd.mftaav(577);
                    switch (state)
                    {
                        case 87:
                            // A negative hash's minus sign counts toward this length.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + fhawrc.mftaas(327))) >= fhawrd.mftaav(6))
                                forward = true;
                            else
                                state = 20;
                            break;
                        case 88:
                            // The randomized hash makes branch outcomes differ between processes.
                            hash = num.ToString(fhawrc.mftaas(332)).GetHashCode();
                            state = 25;
                            break;
                        case 89:
                            state = fhawrd.mftaav(475);
                            break;
                        case 90:
                            // Stops the chain at this step.
                            return;
                        default:
                            state = fhawrd.mftaav(11);
                            break;
                    }
                }
            }

            // Hands on the adjusted index with the unchanged seed and key.
            fhawlb.tdfxre(index, seed, key);
        }
    }
}
