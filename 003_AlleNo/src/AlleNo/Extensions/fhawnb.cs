using IronXL;

namespace AlleNo.Extensions;

internal static class fhawnb
{
    /// <summary>
    /// Returns early only through step 7 of the loop. Every other path passes the reduced seed,
    /// text and context on to the next method in the chain.
    /// </summary>
    internal static bool cpxqxg(ulong seed, string text, fhawpe context)
    {
        string digits = default;
        // The divisor must be nonzero or the modulo throws DivideByZeroException. Later calls get
        // this reduced value, not the caller's seed.
        seed %= (ulong)(long)fhawrd.mftaav(1041);
        // ulong and int share no type for <, so the seed is widened to decimal, which holds every
        // ulong exactly.
        if ((decimal)seed < fhawrd.mftaav(500))
        {
            if (seed % (ulong)(long)fhawrd.mftaav(1042) < (ulong)(long)fhawrd.mftaav(1021))
            {
                seed ^= (ulong)fhawrd.mftaav(1043);
            }
            ulong reduced = seed % (ulong)(long)fhawrd.mftaav(1044);
            int branch = 0;
            int state = 0;
            int step = 3;
            // Only step 8 leaves the loop. If no case sets it and step 7 is never reached, the
            // loop never ends.
            while (step != 8)
            {
                switch (step)
                {
                    case 0:
                        branch ^= fhawrd.mftaav(1085);
                        step = 2;
                        break;
                    case 1:
                        state ^= fhawrd.mftaav(36);
                        step = 2;
                        // A state with no matching case keeps step 2, which reloads state on the
                        // next pass.
                        switch (state)
                        {
                            case -86:
                                state = fhawde.egubfd(25);
                                step = 1;
                                break;
                            case -85:
                                step = 3;
                                break;
                            case -84:
                                step = 1;
                                switch (branch)
                                {
                                    case 86:
                                        step = 4;
                                        break;
                                    case 87:
                                        step = 5;
                                        break;
                                    case 88:
                                        step = 6;
                                        break;
                                    case 89:
                                        step = 7;
                                        break;
                                    default:
                                        state = -15;
                                        break;
                                }
                                break;
                            case -83:
                                step = 0;
                                break;
                        }
                        break;
                    case 2:
                        state = Cell.gssljf(75);
                        step = 1;
                        break;
                    case 3:
                        branch = fhawrd.mftaav(1);
                        state = -9;
                        step = 1;
                        break;
                    case 4:
                        // This step can run before step 6 assigns digits. Concatenation treats the
                        // null as empty, so the length test does not throw.
                        if ((digits + fhawrc.mftaas(1147)).Length >= fhawrd.mftaav(6))
                        {
                            step = 8;
                            break;
                        }
                        branch = 0;
                        step = 0;
                        break;
                    case 5:
                        branch = 14;
                        step = 0;
                        break;
                    case 6:
                        // An invalid format string makes ToString throw FormatException.
                        digits = reduced.ToString(fhawrc.mftaas(1109));
                        branch = 15;
                        step = 0;
                        break;
                    case 7:
                        return fhawrd.mftaav(0) != 0;
                }
            }
        }
        // Reached when the seed fails the range check or the loop leaves through step 8.
        return fhawnc.hogjez(seed, text, context);
    }
}
