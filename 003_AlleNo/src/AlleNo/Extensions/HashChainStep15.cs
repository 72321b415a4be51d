/*
 * Runs the last step of the seed chain. The incoming seed is reduced by a looked-up divisor, and a
 * state loop then chooses skip, plain or mix, where mix XORs the seed. Unless the step is skipped,
 * a second loop hashes the formatted remainder k and can return, which leaves the final call
 * unmade. Otherwise the chain ends by handing the seed, text and context to vtthsh.tydpwc.
 */
namespace AlleNo.Extensions
{
    internal static class HashChainStep15
    {
        internal static void Run(ulong seed, string text, vtthwh context)
        {
            int hash = default;
            // A zero divisor raises DivideByZeroException; a negative int divisor becomes a very
            // large ulong through the cast.
            seed %= (ulong)vtthyg.xmfnpt(837);
            bool skip = false;
            bool mix = false;
            bool deciding = true;
            // The XOR at the top of each pass selects the case. The loop runs until a branch
            // clears deciding, and any unmatched value restarts from here.
            int state = vtthkb.jvhemn(82);
            while (deciding)
            {
                state ^= vtthyg.xmfnpt(1084);
                switch (state)
                {
                    case -85:
                        if (seed >= (ulong)vtthyg.xmfnpt(838))
                        {
                            // A skipped step goes straight to vtthsh.tydpwc with the reduced seed.
                            skip = true;
                            deciding = false;
                        }
                        else
                            state = -11;
                        break;
                    case -84:
                        if (seed % (ulong)vtthyg.xmfnpt(839) >= (ulong)vtthyg.xmfnpt(14))
                            deciding = false;
                        else
                            state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(70);
                        break;
                    case -83:
                        state = -12;
                        break;
                    case -82:
                        mix = true;
                        deciding = false;
                        break;
                    default:
                        state = vtthkb.jvhemn(82);
                        break;
                }
            }

            if (!skip)
            {
                if (mix)
                    seed ^= (ulong)vtthyg.xmfnpt(396);
                // k is computed once from the possibly mixed seed, and only the hashing case reads
                // it.
                ulong k = seed % (ulong)vtthyg.xmfnpt(840);
                bool checking = true;
                int check = vtthyg.xmfnpt(4);
                while (checking)
                {
                    check ^= vtthyg.xmfnpt(1081);
                    switch (check)
                    {
                        case 92:
                            check = 7;
                            break;
                        case 93:
                            hash = k.ToString(vtthyf.xmfnpq(28692)).GetHashCode();
                            check = 5;
                            break;
                        case 94:
                            // If hashing has not run yet, hash is 0. The length of its text plus
                            // the suffix is compared with the same looked-up bound used in every
                            // step.
                            if ((hash.ToString() + vtthyf.xmfnpq(28694)).Length >= vtthyg.xmfnpt(6))
                                checking = false;
                            else
                                check = 4;
                            break;
                        case 95:
                            // Returning here means vtthsh.tydpwc is never called for this seed.
                            return;
                        default:
                            check = vtthyg.xmfnpt(4);
                            break;
                    }
                }
            }

            // This call receives the seed as left by all fifteen reductions and mixes, unless an
            // earlier step returned first.
            vtthsh.tydpwc(seed, text, context);
        }
    }
}
