/*
 * Fifth link of the void chain. lcvfiw brings value into range with a table modulus and runs a
 * first state loop, driven by XOR with repwcz(316), that may flag or XOR the value. A second loop
 * starts from esarqo.jlijsp(8), hashes the formatted remainder and tests a string length; one of
 * its cases returns early. Otherwise it calls esarud.cpmcfd with value, key and context.
 */
#nullable enable
using System.Linq;

namespace AlleNo.Extensions;

internal static class esaruc
{
    internal static void lcvfiw(ulong value, string? key, esasbr context)
    {
        int hash = 0;
        value %= (ulong)esasdq.repwcz(454);
        bool skip = false;
        int state = esasdq.repwcz(0);
        while (true)
        {
            // Each pass XORs state and dispatches; the default case puts state back to repwcz(0).
            state ^= esasdq.repwcz(316);
            switch (state)
            {
                case 54:
                    state = 1;
                    continue;
                case 55:
                    // At or above repwcz(455) the value is flagged, which later bypasses the
                    // hashing loop.
                    if (value >= (ulong)esasdq.repwcz(455))
                    {
                        skip = true;
                        break;
                    }
                    state = 15;
                    continue;
                case 56:
                    // A remainder below repwcz(46) moves on instead of ending the loop here.
                    if (value % (ulong)esasdq.repwcz(456) >= (ulong)esasdq.repwcz(46))
                    {
                        break;
                    }
                    state = esasdq.repwcz(16);
                    continue;
                case 57:
                    value ^= (ulong)esasdq.repwcz(457);
                    break;
                default:
                    state = esasdq.repwcz(0);
                    continue;
            }
            break;
        }

        if (!skip)
        {
            ulong remainder = value % (ulong)esasdq.repwcz(458);
            // The step loop uses negative case labels, so its start value comes from
            // esarqo.jlijsp, not from esasdq.
            int step = esarqo.jlijsp(8);
            while (true)
            {
                step ^= esasdq.repwcz(800);
                switch (step)
                {
                    case -59:
                        if ((hash.ToString() + esasdp.repwcw(29966)).ToArray().Count() >= esasdq.repwcz(6))
                        {
                            break;
                        }
                        step = -4;
                        continue;
                    case -58:
                        hash = remainder.ToString(esasdp.repwcw(29975)).GetHashCode();
                        step = -15;
                        continue;
                    case -57:
                        step = esascy.penxqe(7);
                        continue;
                    case -56:
                        // This return prevents the call to esarud.cpmcfd.
                        return;
                    default:
                        step = esarqo.jlijsp(8);
                        continue;
                }
                break;
            }
        }

        // Forwards to the sixth link.
        esarud.cpmcfd(value, key, context);
    }
}
