using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Chain step that forwards to fhawkv.
    /// </summary>
    internal static class fhawku
    {
        /// <summary>
        /// Ends at case -78 or calls fqhyvh.
        /// </summary>
        internal static void jftomn(ulong index, string seed, fhawpe key)
        {
            int hash = default;
            // The index is reduced before the first loop, so all branches see the bounded value.
            index %= (ulong)(long)fhawrd.mftaav(801);
            bool forward = false;
            bool reduce = false;
            bool scramble = false;
            // Unmatched states go back to this start.
            int state = fhawrd.mftaav(7);
            while (!forward && !reduce)
            {
                state ^= fhawrd.mftaav(386);
                switch (state)
                {
                    case 75:
                        // At or above this bound, the step forwards without reducing.
                        if (index >= (ulong)(long)fhawrd.mftaav(802))
                            forward = true;
                        else
                            state = 2;
                        break;
                    case 76:
                        state = fhawrd.mftaav(6);
                        break;
                    case 77:
                        // The remainder test decides whether the reduce block runs.
                        if (index % (ulong)(long)fhawrd.mftaav(343) >= (ulong)(long)fhawrd.mftaav(4))
                            reduce = true;
                        else
                            state = 1;
                        break;
                    case 78:
                        // Setting scramble makes the XOR run before num is computed.
                        scramble = true;
                        reduce = true;
                        break;
                    default:
                        state = fhawrd.mftaav(7);
                        break;
                }
            }

            if (reduce)
            {
                if (scramble)
                {
                    // The XOR changes the forwarded index, so it may exceed the first modulus.
                    index ^= (ulong)fhawrd.mftaav(803);
                }
                // num is used only for the hash.
                ulong num = index % (ulong)(long)fhawrd.mftaav(804);
                state = fhawpw.fkqaqy(45);
                while (!forward)
                {
                    state ^= fhawrd.mftaav(577);
                    switch (state)
                    {
                        case -81:
                            // The count includes the minus sign of a negative hash.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + fhawrc.mftaas(308))) >= fhawrd.mftaav(6))
                                forward = true;
                            else
                                state = -4;
                            break;
                        case -80:
                            // With the hash randomized per process, identical inputs can branch
                            // differently across runs.
                            hash = num.ToString(fhawrc.mftaas(312)).GetHashCode();
                            state = -31;
                            break;
                        case -79:
                            state = fhawds.jbcdob(14);
                            break;
                        case -78:
                            // Stops the chain at this step.
                            return;
                        default:
                            state = fhawpw.fkqaqy(45);
                            break;
                    }
                }
            }

            // Passes the adjusted index along.
            fhawkv.fqhyvh(index, seed, key);
        }
    }
}
