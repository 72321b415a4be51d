using babe94ced753dd23;
using Babel.Licensing;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Passes a seed, key and context on to vrdbwy.atydjh, or returns without forwarding. The seed is
/// reduced with a modulo. A first loop, XORed with jwfyce(517), forwards immediately on a size
/// bound or exits with the seed kept or XORed. A second loop, XORed with jwfyce(992), hashes the
/// formatted remainder and forwards if a character count is at least jwfyce(6).
/// </summary>
internal static class vrdbwx
{
    internal static void hjdqxz(ulong seed, string key, vrdcao context)
    {
        // Holds 0 until the case that hashes the remainder runs.
        int hash = 0;
        seed %= (ulong)vrdcck.jwfyce(815);
        int ourState = vrdcbu.yqokyz(89);

        while (true)
        {
            // The state is combined with jwfyce(517) first, and unmatched values restart from
            // vrdcbu.yqokyz(89).
            ourState ^= vrdcck.jwfyce(517);
            switch (ourState)
            {
                case -118:
                    {
                        // Meeting this remainder bound exits with the seed unchanged.
                        if (seed % (ulong)vrdcck.jwfyce(17) >= (ulong)vrdcck.jwfyce(7))
                        {
                            break;
                        }
                        ourState = vrdccq.jwfydh(92);
                        continue;
                    }
                case -117:
                    {
                        // A reduced seed at or above this bound forwards at once.
                        if (seed >= (ulong)vrdcck.jwfyce(816))
                        {
                            vrdbwy.atydjh(seed, key, context);
                            return;
                        }
                        ourState = -12;
                        continue;
                    }
                case -116:
                    {
                        ourState = -14;
                        continue;
                    }
                case -115:
                    {
                        // XORs the seed just before the loop ends.
                        seed ^= (ulong)vrdcck.jwfyce(817);
                    }
                    break;
                default:
                    {
                        ourState = vrdcbu.yqokyz(89);
                        continue;
                    }
            }
            break;
        }

        // Built from the seed after any XOR in the first loop.
        ulong remainder = seed % (ulong)vrdcck.jwfyce(818);
        int state = vrdccq.jwfydh(91);

        // This loop ends only through a return.
        while (true)
        {
            state ^= vrdcck.jwfyce(992);
            switch (state)
            {
                case -121:
                    {
                        // For example, hash 31 gives 2 characters, and a four-character string
                        // makes the count 6.
                        int length = Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(21928)));
                        if (length >= vrdcck.jwfyce(6))
                        {
                            vrdbwy.atydjh(seed, key, context);
                            return;
                        }
                        state = -6;
                        continue;
                    }
                case -120:
                    {
                        hash = remainder.ToString(vrdccj.jwfycb(21939)).GetHashCode();
                        state = -9;
                        continue;
                    }
                case -119:
                    {
                        state = IronXL.Drawing.Position.gpqpnj(112);
                        continue;
                    }
                case -118:
                    {
                        // Returns without forwarding.
                        return;
                    }
                default:
                    {
                        state = vrdccq.jwfydh(91);
                        continue;
                    }
            }
        }
    }
}
