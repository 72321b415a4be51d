/*
 * Forwards a seed, key and context to vrdbwz.bdghce, or ends here without forwarding. The seed is
 * reduced modulo a vrdcck.jwfyce value. A first loop, XORed with jwfyce(517), forwards on a size
 * bound or exits with the seed kept or XORed. A second loop, XORed with jwfyce(1014), hashes the
 * formatted remainder and forwards only when a character count meets the bound.
 */
using babe94ced753dd23;
using Babel.Licensing;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vrdbwy
{
    internal static void atydjh(ulong seed, string key, vrdcao context)
    {
        // Remains 0 unless the hashing case runs first.
        int hash = 0;
        seed %= (ulong)vrdcck.jwfyce(819);
        int ourState = vrdcck.jwfyce(42);

        while (true)
        {
            // Case labels are matched against the state after this XOR.
            ourState ^= vrdcck.jwfyce(517);
            switch (ourState)
            {
                case 112:
                    {
                        // A remainder at or above this bound breaks out with no seed XOR.
                        if (seed % (ulong)vrdcck.jwfyce(821) >= (ulong)vrdcck.jwfyce(37))
                        {
                            break;
                        }
                        ourState = vrdcck.jwfyce(32);
                        continue;
                    }
                case 113:
                    {
                        // Forwards immediately once the reduced seed reaches this bound.
                        if (seed >= (ulong)vrdcck.jwfyce(820))
                        {
                            vrdbwz.bdghce(seed, key, context);
                            return;
                        }
                        ourState = 14;
                        continue;
                    }
                case 114:
                    {
                        ourState = 12;
                        continue;
                    }
                case 115:
                    {
                        // The last change to the seed before the loop exits.
                        seed ^= (ulong)vrdcck.jwfyce(822);
                    }
                    break;
                default:
                    {
                        ourState = vrdcck.jwfyce(42);
                        continue;
                    }
            }
            break;
        }

        // The remainder uses the seed as the first loop left it.
        ulong remainder = seed % (ulong)vrdcck.jwfyce(823);
        int state = vrdcck.jwfyce(6);

        // No break leaves this loop, so it ends only through return.
        while (true)
        {
            state ^= vrdcck.jwfyce(1014);
            switch (state)
            {
                case 120:
                    {
                        hash = remainder.ToString(vrdccj.jwfycb(21950)).GetHashCode();
                        state = 1;
                        continue;
                    }
                case 121:
                    {
                        state = 2;
                        continue;
                    }
                case 122:
                    {
                        // For example, a hash of -12 ("-12", 3 chars) with a three-character
                        // string counts 6.
                        int length = Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(21948)));
                        if (length >= vrdcck.jwfyce(6))
                        {
                            vrdbwz.bdghce(seed, key, context);
                            return;
                        }
                        state = vrdcck.jwfyce(0);
                        continue;
                    }
                case 123:
                    {
                        // Returns without calling vrdbwz.
                        return;
                    }
                default:
                    {
                        state = vrdcck.jwfyce(6);
                        continue;
                    }
            }
        }
    }
}
