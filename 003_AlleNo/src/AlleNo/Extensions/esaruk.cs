/*
 * Third link of the bool chain. yiocqs reduces value by a table modulus and forwards at once to
 * esarul.qcapcb when the result reaches a threshold. Otherwise it may XOR value, takes a
 * remainder, and cycles a state/step pair. In that cycle one step formats text, one tests its
 * length and may forward, and one returns the bool from repwcz(0).
 */
#nullable enable
using System.Linq;

namespace AlleNo.Extensions;

internal static class esaruk
{
    internal static bool yiocqs(ulong value, string? key, esasbr context)
    {
        string? text = default(string);
        value %= (ulong)esasdq.repwcz(484);
        int passed;
        // The decimal comparison with repwcz(485) sets passed; a value that reaches it bypasses
        // the state loop.
        if ((decimal)value >= new decimal(esasdq.repwcz(485)))
        {
            passed = 1;
        }
        else
        {
            passed = 0;
        }

        if (passed == 0)
        {
            // The modulus for this test is entry 11 and the bound is entry 486.
            if (value % (ulong)esasdq.repwcz(11) < (ulong)esasdq.repwcz(486))
            {
                value ^= (ulong)esasdq.repwcz(487);
            }

            ulong remainder = value % (ulong)esasdq.repwcz(488);
            int step = esasdq.repwcz(7);
            int state = 13;
            while (true)
            {
                // state starts at 13 and is XORed with repwcz(1078) each pass before dispatch.
                state ^= esasdq.repwcz(1078);
                switch (state)
                {
                    case 53:
                        state = esasdq.repwcz(0);
                        continue;
                    case 54:
                        // step values 60 to 63 select the format, check and return steps; others
                        // just reset state to 2.
                        switch (step)
                        {
                            case 60:
                                step = 6;
                                break;
                            case 61:
                                // text is null unless the formatting case ran first; the count
                                // then covers only the suffix.
                                if ((text + esasdp.repwcw(29977)).ToArray().Count() >= esasdq.repwcz(6))
                                {
                                    return esarul.qcapcb(value, key, context);
                                }
                                step = 5;
                                break;
                            case 62:
                                text = remainder.ToString(esasdp.repwcw(30058));
                                step = 7;
                                break;
                            case 63:
                                return esasdq.repwcz(0) != 0;
                            default:
                                state = 2;
                                continue;
                        }
                        // Every inner case that breaks leads here, where step is XORed with
                        // repwcz(30).
                        step ^= esasdq.repwcz(30);
                        state = esasdq.repwcz(6);
                        continue;
                    case 55:
                        step = esasdq.repwcz(7);
                        state = 13;
                        continue;
                    case 56:
                        step ^= esasdq.repwcz(30);
                        state = esasdq.repwcz(6);
                        continue;
                    default:
                        state = esasdq.repwcz(6);
                        continue;
                }
            }
        }

        // Values that passed the threshold are forwarded unchanged after the modulus.
        return esarul.qcapcb(value, key, context);
    }
}
