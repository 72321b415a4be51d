namespace AlleNo.Extensions;

internal static class fhawmw
{
    /// <summary>
    /// Returns early only through step 7 of the loop. Every other path passes the reduced seed,
    /// text and context on to the next method in the chain.
    /// </summary>
    internal static bool hmxkif(ulong seed, string text, fhawpe context)
    {
        string digits = default;
        // The divisor must be nonzero or the modulo throws DivideByZeroException. Later calls get
        // this reduced value, not the caller's seed.
        seed %= (ulong)(long)fhawrd.mftaav(1019);
        // ulong and int share no type for <, so the seed is widened to decimal, which holds every
        // ulong exactly.
        if ((decimal)seed < fhawrd.mftaav(1020))
        {
            if (seed % (ulong)(long)fhawrd.mftaav(1021) < (ulong)(long)fhawrd.mftaav(1022))
            {
                seed ^= (ulong)fhawrd.mftaav(1023);
            }
            ulong reduced = seed % (ulong)(long)fhawrd.mftaav(1024);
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
                        branch ^= fhawrd.mftaav(1042);
                        step = 2;
                        break;
                    case 1:
                        state ^= fhawrd.mftaav(577);
                        step = 2;
                        // A state with no matching case keeps step 2, which reloads state on the
                        // next pass.
                        switch (state)
                        {
                            case 90:
                                state = 20;
                                step = 1;
                                break;
                            case 91:
                                step = 1;
                                switch (branch)
                                {
                                    case -80:
                                        step = 4;
                                        break;
                                    case -79:
                                        step = 5;
                                        break;
                                    case -78:
                                        step = 6;
                                        break;
                                    case -77:
                                        step = 7;
                                        break;
                                    default:
                                        state = 18;
                                        break;
                                }
                                break;
                            case 92:
                                step = 3;
                                break;
                            case 93:
                                step = 0;
                                break;
                        }
                        break;
                    case 2:
                        state = fhawrd.mftaav(58);
                        step = 1;
                        break;
                    case 3:
                        branch = fhawop.cvoqcl(54);
                        state = 19;
                        step = 1;
                        break;
                    case 4:
                        branch = -30;
                        step = 0;
                        break;
                    case 5:
                        // digits starts as null, and concatenation treats null as empty, so this
                        // length test works before step 6 assigns it.
                        if ((digits + fhawrc.mftaas(1451)).Length >= fhawrd.mftaav(6))
                        {
                            step = 8;
                            break;
                        }
                        branch = -31;
                        step = 0;
                        break;
                    case 6:
                        // An invalid format string makes ToString throw FormatException.
                        digits = reduced.ToString(fhawrc.mftaas(1412));
                        branch = -29;
                        step = 0;
                        break;
                    case 7:
                        return fhawrd.mftaav(0) != 0;
                }
            }
        }
        // Reached when the seed fails the range check or the loop leaves through step 8.
        return fhawmx.wsonly(seed, text, context);
    }
}
