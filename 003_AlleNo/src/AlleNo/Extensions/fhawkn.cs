using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// A void step in the chain: it either returns early or passes the reduced index on to fhawko.
    /// </summary>
    internal static class fhawkn
    {
        /// <summary>
        /// Nothing is returned; the step ends at case 85 or calls the next step.
        /// </summary>
        internal static void adpfdc(ulong index, string seed, fhawpe key)
        {
            int hash = default;
            // The index is reduced first, so every later comparison and the XOR below act on this
            // reduced value.
            index %= (ulong)(long)fhawrd.mftaav(775);
            bool forward = false;
            bool reduce = false;
            bool scramble = false;
            // States that match no case go back to this start value through default.
            int state = fhawrd.mftaav(57);
            while (!forward && !reduce)
            {
                state ^= fhawrd.mftaav(31);
                switch (state)
                {
                    case 75:
                        // At or above this bound, the step forwards without reducing again or
                        // checking a hash.
                        if (index >= (ulong)(long)fhawrd.mftaav(776))
                            forward = true;
                        else
                            state = 21;
                        break;
                    case 76:
                        state = 20;
                        break;
                    case 77:
                        // The remainder decides whether the reduce block runs.
                        if (index % (ulong)(long)fhawrd.mftaav(278) >= (ulong)(long)fhawrd.mftaav(7))
                            reduce = true;
                        else
                            state = fhawrd.mftaav(11);
                        break;
                    case 78:
                        // Setting scramble adds an XOR before the second modulo.
                        scramble = true;
                        reduce = true;
                        break;
                    default:
                        state = fhawrd.mftaav(57);
                        break;
                }
            }

            if (reduce)
            {
                if (scramble)
                {
                    // This XOR happens after the first reduction, so the index passed on may
                    // exceed the first modulus.
                    index ^= (ulong)fhawrd.mftaav(777);
                }
                // num only feeds the hash; the forwarded index is not reduced by this modulus.
                ulong num = index % (ulong)(long)fhawrd.mftaav(778);
                state = fhawrd.mftaav(655);
                while (!forward)
                {
                    state ^= fhawrd.mftaav(47);
                    switch (state)
                    {
                        case 82:
                            state = 25;
                            break;
                        case 83:
                            // The character count includes the minus sign of a negative hash.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + fhawrc.mftaas(598))) >= fhawrd.mftaav(6))
                                forward = true;
                            else
                                state = 30;
                            break;
                        case 84:
                            // The hash is a randomized string hash in .NET 6, so which way this
                            // branch goes can vary between processes.
                            hash = num.ToString(fhawrc.mftaas(606)).GetHashCode();
                            state = fhawrd.mftaav(127);
                            break;
                        case 85:
                            // This early return stops the chain, so later steps do not run.
                            return;
                        default:
                            state = fhawrd.mftaav(655);
                            break;
                    }
                }
            }

            // The index is passed on after any XOR, not as it was received.
            fhawko.jfdrcw(index, seed, key);
        }
    }
}
