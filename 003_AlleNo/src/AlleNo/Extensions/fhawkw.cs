using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Chain step that forwards to fhawkx.
    /// </summary>
    internal static class fhawkw
    {
        /// <summary>
        /// Ends at case 85 or calls glhfhb.
        /// </summary>
        internal static void htplav(ulong index, string seed, fhawpe key)
        {
            int hash = default;
            // The reduction comes first, so every comparison works on the bounded index.
            index %= (ulong)(long)fhawrd.mftaav(809);
            bool forward = false;
            bool reduce = false;
            bool scramble = false;
            // States that match no case go back to this seed.
            int state = fhawop.cvoqcl(55);
            while (!forward && !reduce)
            {
                state ^= fhawrd.mftaav(1085);
                switch (state)
                {
                    case -80:
                        // The remainder test decides whether the reduce block runs.
                        if (index % (ulong)(long)fhawrd.mftaav(810) >= (ulong)(long)fhawrd.mftaav(5))
                            reduce = true;
                        else
                            state = -22;
                        break;
                    case -79:
                        // Moves to the next state only; nothing is tested here.
                        state = fhawrh.mftabx(90);
                        break;
                    case -78:
                        // At or above this bound, the index is forwarded unchanged.
                        if (index >= (ulong)(long)fhawrd.mftaav(621))
                            forward = true;
                        else
                            state = -23;
                        break;
                    case -77:
                        // Sets both flags, so the XOR happens before num.
                        scramble = true;
                        reduce = true;
                        break;
                    default:
                        state = fhawop.cvoqcl(55);
                        break;
                }
            }

            if (reduce)
            {
                if (scramble)
                {
                    // The XOR changes the forwarded index.
                    index ^= (ulong)fhawrd.mftaav(811);
                }
                // num is used only for the hash check.
                ulong num = index % (ulong)(long)fhawrd.mftaav(812);
                state = fhawrd.mftaav(46);
                while (!forward)
                {
                    state ^= fhawrd.mftaav(36);
                    switch (state)
                    {
                        case 82:
                            state = 8;
                            break;
                        case 83:
                            // The hash is randomized per process, so paths through this step
                            // differ between runs.
                            hash = num.ToString(fhawrc.mftaas(278)).GetHashCode();
                            state = 14;
                            break;
                        case 84:
                            // The minus sign of a negative hash counts toward this length.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + fhawrc.mftaas(281))) >= fhawrd.mftaav(6))
                                forward = true;
                            else
                                state = 15;
                            break;
                        case 85:
                            // Stops the chain early.
                            return;
                        default:
                            state = fhawrd.mftaav(46);
                            break;
                    }
                }
            }

            // Hands the adjusted index on.
            fhawkx.glhfhb(index, seed, key);
        }
    }
}
