using System;

namespace AlleNo.Extensions;

internal static class fhawnd
{
    internal static bool orsytw;

    /// <summary>
    /// Unlike the earlier methods, this one does not reduce the seed, and its fallback call gets
    /// only text and context.
    /// </summary>
    internal static bool qpgryz(ulong seed, string text, fhawpe context)
    {
        string label = default;
        // This adds 0 to 999 from the local clock, so the same arguments can build different keys
        // on each call. The addition wraps on overflow unless the code is compiled as checked.
        seed += (ulong)DateTime.Now.Millisecond;
        // The format string may use placeholders 0 and 1 only, or string.Format throws
        // FormatException.
        string key = string.Concat(seed.ToString(), string.Format(fhawrc.mftaas(31586), (object)text, (object)seed.GetHashCode()));
        // This method never clears orsytw. Once a comparison matches, the flag stays set and later
        // calls skip the comparison.
        if (!orsytw)
        {
            orsytw = key == seed.ToString(fhawrc.mftaas(31413));
        }
        if (orsytw)
        {
            int branch = 0;
            int state = 0;
            int step = 3;
            // The only exit is the return at step 7. If that step is never reached, the loop runs
            // forever.
            while (true)
            {
                switch (step)
                {
                    case 0:
                        branch ^= fhawrd.mftaav(1084);
                        step = 2;
                        break;
                    case 1:
                        state ^= fhawrd.mftaav(386);
                        step = 2;
                        switch (state)
                        {
                            case -81:
                                state = -32;
                                step = 1;
                                break;
                            case -80:
                                step = 3;
                                break;
                            case -79:
                                step = 1;
                                switch (branch)
                                {
                                    case -84:
                                        step = 4;
                                        break;
                                    case -83:
                                        step = 5;
                                        break;
                                    case -82:
                                        step = 6;
                                        break;
                                    case -81:
                                        step = 7;
                                        break;
                                    default:
                                        state = fhawds.jbcdob(14);
                                        break;
                                }
                                break;
                            case -78:
                                step = 0;
                                break;
                        }
                        break;
                    case 2:
                        state = fhawpw.fkqaqy(45);
                        step = 1;
                        break;
                    case 3:
                        branch = fhawds.jbcdob(14);
                        state = -3;
                        step = 1;
                        break;
                    case 4:
                        // label is null until this step runs. Step 6 calls Substring on it and
                        // would throw NullReferenceException if it ran first.
                        label = string.Format(fhawrc.mftaas(31407), (object)seed.GetHashCode());
                        branch = -3;
                        step = 0;
                        break;
                    case 5:
                        branch = fhawpw.fkqaqy(45);
                        step = 0;
                        break;
                    case 6:
                        label.Substring(fhawrd.mftaav(0), label.Length - fhawrd.mftaav(1));
                        branch = -4;
                        step = 0;
                        break;
                    case 7:
                        return fhawrd.mftaav(1) != 0;
                }
            }
        }
        // Reached only while orsytw is false.
        return fhawne.xuuivi(text, context);
    }
}
