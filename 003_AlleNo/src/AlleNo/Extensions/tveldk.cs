using System;
using System.Linq;
using AlleNo.Extensions;
using static AlleNo.Extensions.tvelgg;
namespace AlleNo.Extensions
{
    internal static class tveldk
    {
        /// <summary>
        /// Second stage, shaped like the first. It reduces seed by a different modulus and passes
        /// the result to tveldl.esmmnl.
        /// </summary>
        internal static void drbjds(ulong seed, string licenseKey, tvelgg context)
        {
            int hash = 0;
            // The incoming seed has already been reduced by the previous stage. This narrows it
            // again before any test.
            seed %= (ulong)tvelid.vlqgvg(944);
            bool passed = false;
            bool reduced = false;
            int state = IronXL.WorkSheet.odpxkg(49);
            // Runs until passed or reduced is set. Any state without a case resets to the value
            // taken at entry.
            while (!passed && !reduced)
            {
                // State is XOR-ed at the top of each pass, so assignments inside the cases are
                // pre-images of the next label.
                state ^= tvelid.vlqgvg(22);
                switch (state)
                {
                    case -93:
                        if (seed >= (ulong)tvelid.vlqgvg(945))
                        {
                            passed = true;
                            break;
                        }
                        state = -3;
                        break;
                    case -92:
                        state = -4;
                        break;
                    case -91:
                        if (seed % (ulong)tvelid.vlqgvg(591) >= (ulong)tvelid.vlqgvg(49))
                        {
                            reduced = true;
                            break;
                        }
                        state = IronXL.WorkSheet.odpxkg(55);
                        break;
                    case -90:
                        // The changed seed is what the next stage receives.
                        seed ^= (ulong)tvelid.vlqgvg(946);
                        reduced = true;
                        break;
                    default:
                        state = IronXL.WorkSheet.odpxkg(49);
                        break;
                }
            }
            // Entered only when the first loop stopped through reduced.
            if (!passed)
            {
                ulong remainder = seed % (ulong)tvelid.vlqgvg(947);
                state = tvelid.vlqgvg(49);
                while (!passed)
                {
                    state ^= tvelid.vlqgvg(1081);
                    switch (state)
                    {
                        case 87:
                            // The hash comes from formatted text, so the format string decides the
                            // value.
                            hash = remainder.ToString(tvelic.vlqgvd(6268)).GetHashCode();
                            state = tvelid.vlqgvg(5);
                            break;
                        case 88:
                            state = 3;
                            break;
                        case 89:
                            // Counts the characters of hash's decimal text plus the suffix.
                            if (Enumerable.Count(Enumerable.ToArray(hash + tvelic.vlqgvd(6270))) >= tvelid.vlqgvg(6))
                            {
                                passed = true;
                                break;
                            }
                            state = 1;
                            break;
                        case 90:
                            // Ends this call without reaching the following stage.
                            return;
                        default:
                            state = tvelid.vlqgvg(49);
                            break;
                    }
                }
            }
            tveldl.esmmnl(seed, licenseKey, context);
        }
    }
}
