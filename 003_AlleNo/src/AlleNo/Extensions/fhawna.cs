namespace AlleNo.Extensions;

internal static class fhawna
{
    /// <summary>
    /// Returns early only through step 7 of the loop. Every other path passes the reduced seed,
    /// text and context on to the next method in the chain.
    /// </summary>
    internal static bool ftmthp(ulong seed, string text, fhawpe context)
    {
        string digits = default;
        // The divisor must be nonzero or the modulo throws DivideByZeroException. Later calls get
        // this reduced value, not the caller's seed.
        seed %= (ulong)(long)fhawrd.mftaav(1036);
        // ulong and int share no type for <, so the seed is widened to decimal, which holds every
        // ulong exactly.
        if ((decimal)seed < fhawrd.mftaav(25))
        {
            if (seed % (ulong)(long)fhawrd.mftaav(1037) < (ulong)(long)fhawrd.mftaav(1038))
            {
                seed ^= (ulong)fhawrd.mftaav(1039);
            }
            ulong reduced = seed % (ulong)(long)fhawrd.mftaav(1040);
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
                        branch ^= fhawrd.mftaav(1026);
                        step = 2;
                        break;
                    case 1:
                        state ^= fhawrd.mftaav(514);
                        step = 2;
                        // A state with no matching case keeps step 2, which reloads state on the
                        // next pass.
                        switch (state)
                        {
                            case -84:
                                step = 3;
                                break;
                            case -83:
                                state = -5;
                                step = 1;
                                break;
                            case -82:
                                step = 1;
                                switch (branch)
                                {
                                    case 78:
                                        step = 4;
                                        break;
                                    case 79:
                                        step = 5;
                                        break;
                                    case 80:
                                        step = 6;
                                        break;
                                    case 81:
                                        step = 7;
                                        break;
                                    default:
                                        state = fhawds.jbcdob(40);
                                        break;
                                }
                                break;
                            case -81:
                                step = 0;
                                break;
                        }
                        break;
                    case 2:
                        state = fhawpw.fkqaqy(46);
                        step = 1;
                        break;
                    case 3:
                        branch = fhawrd.mftaav(5);
                        state = -7;
                        step = 1;
                        break;
                    case 4:
                        // An invalid format string makes ToString throw FormatException.
                        digits = reduced.ToString(fhawrc.mftaas(1042));
                        branch = fhawrd.mftaav(1061);
                        step = 0;
                        break;
                    case 5:
                        branch = 3;
                        step = 0;
                        break;
                    case 6:
                        // digits is null until step 4 runs, and concatenation treats null as
                        // empty, so the length test holds either way.
                        if ((digits + fhawrc.mftaas(1039)).Length >= fhawrd.mftaav(6))
                        {
                            step = 8;
                            break;
                        }
                        branch = 29;
                        step = 0;
                        break;
                    case 7:
                        return fhawrd.mftaav(0) != 0;
                }
            }
        }
        // Reached when the seed fails the range check or the loop leaves through step 8.
        return fhawnb.cpxqxg(seed, text, context);
    }
}
