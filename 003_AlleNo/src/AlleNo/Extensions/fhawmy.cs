namespace AlleNo.Extensions;

internal static class fhawmy
{
    /// <summary>
    /// Returns early only through step 7 of the loop. Every other path passes the reduced seed,
    /// text and context on to the next method in the chain.
    /// </summary>
    internal static bool prxaym(ulong seed, string text, fhawpe context)
    {
        string digits = default;
        // The divisor must be nonzero or the modulo throws DivideByZeroException. Later calls get
        // this reduced value, not the caller's seed.
        seed %= (ulong)(long)fhawrd.mftaav(1029);
        // ulong and int share no type for <, so the seed is widened to decimal, which holds every
        // ulong exactly.
        if ((decimal)seed < fhawrd.mftaav(883))
        {
            if (seed % (ulong)(long)fhawrd.mftaav(494) < (ulong)(long)fhawrd.mftaav(1003))
            {
                seed ^= (ulong)fhawrd.mftaav(1030);
            }
            ulong reduced = seed % (ulong)(long)fhawrd.mftaav(1031);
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
                        branch ^= fhawrd.mftaav(1083);
                        step = 2;
                        break;
                    case 1:
                        state ^= fhawrd.mftaav(1042);
                        step = 2;
                        // A state with no matching case keeps step 2, which reloads state on the
                        // next pass.
                        switch (state)
                        {
                            case 81:
                                step = 3;
                                break;
                            case 82:
                                state = 0;
                                step = 1;
                                break;
                            case 83:
                                step = 1;
                                switch (branch)
                                {
                                    case -86:
                                        step = 4;
                                        break;
                                    case -85:
                                        step = 5;
                                        break;
                                    case -84:
                                        step = 6;
                                        break;
                                    case -83:
                                        step = 7;
                                        break;
                                    default:
                                        state = 3;
                                        break;
                                }
                                break;
                            case 84:
                                step = 0;
                                break;
                        }
                        break;
                    case 2:
                        state = fhawrd.mftaav(1);
                        step = 1;
                        break;
                    case 3:
                        branch = fhawpw.fkqaqy(45);
                        state = fhawrd.mftaav(4);
                        step = 1;
                        break;
                    case 4:
                        // An invalid format string makes ToString throw FormatException.
                        digits = reduced.ToString(fhawrc.mftaas(1515));
                        branch = -1;
                        step = 0;
                        break;
                    case 5:
                        // digits is null until step 4 runs, and concatenation treats null as
                        // empty, so the length test holds either way.
                        if ((digits + fhawrc.mftaas(1496)).Length >= fhawrd.mftaav(6))
                        {
                            step = 8;
                            break;
                        }
                        branch = -7;
                        step = 0;
                        break;
                    case 6:
                        branch = -8;
                        step = 0;
                        break;
                    case 7:
                        return fhawrd.mftaav(0) != 0;
                }
            }
        }
        // Reached when the seed fails the range check or the loop leaves through step 8.
        return fhawmz.cvcrxz(seed, text, context);
    }
}
