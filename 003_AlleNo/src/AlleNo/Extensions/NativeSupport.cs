/*
 * Loads a native library, reads a status, a marker, a version and three feature values through one
 * query call, and caches the version and flags in static fields. IsSupported runs the probe and
 * returns a bool without throwing. Initialize runs the same probe, turns loader failures into
 * NotSupportedException, and returns the cached version on later calls. Describe builds a summary
 * string from the cached state.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    static internal class NativeSupport
    {
        const int ProbeOptionA = 1;
        const int ProbeOptionB = 1;
        static int nativeVersion;
        static bool hasFirstFeature;
        static bool hasSecondFeature;
        static bool hasThirdFeature;
        static bool initialized;

        public static bool IsSupported(string libraryPath = null)
        {
            if (initialized)
                return pymsha.mckicj(0) != 0;

            // When pymowg.jtbpsq or pymowg.jtbpst is set, the probe returns before any load
            // attempt.
            if (pymowg.jtbpsq || pymowg.jtbpst)
                return pymsha.mckicj(1) != 0;

            try
            {
                if (!pymozr.iliamh(pympaj.qqitkg, libraryPath))
                    return pymsha.mckicj(1) != 0;

                int status = pympaj.nbdnqy(pymsha.mckicj(1));
                int marker = pympaj.nbdnqy(pymsha.mckicj(0));
                int version = pympaj.nbdnqy(pymsha.mckicj(25));
                // A nonzero status or a marker other than -1 gives the failure result; otherwise
                // the version is compared against the threshold Initialize uses.
                return (status != 0 || marker != -1 ? pymsha.mckicj(1) : (version < pymsha.mckicj(0) ? 1 : 0) == pymsha.mckicj(1) ? 1 : 0) != 0;
            }
            catch
            {
                // Any exception is swallowed, so the probe never throws.
                return pymsha.mckicj(1) != 0;
            }
        }

        public static int Initialize(string libraryPath = null)
        {
            if (initialized)
                return nativeVersion;

            if (pymowg.jtbpsq || pymowg.jtbpst)
                throw new NotSupportedException(pymsgz.mckicg(518543));

            int status;
            int marker;
            try
            {
                // Its result is not checked here; only the catch clauses and the check below
                // decide failure.
                pymozr.iliamh(pympaj.qqitkg, libraryPath);
                status = pympaj.nbdnqy(pymsha.mckicj(1));
                marker = pympaj.nbdnqy(pymsha.mckicj(0));
                nativeVersion = pympaj.nbdnqy(pymsha.mckicj(25));
                hasFirstFeature = pympaj.nbdnqy(pymsha.mckicj(12)) > pymsha.mckicj(1);
                hasSecondFeature = pympaj.nbdnqy(pymsha.mckicj(29)) > pymsha.mckicj(1);
                hasThirdFeature = pympaj.nbdnqy(pymsha.mckicj(27)) > pymsha.mckicj(1);
            }
            catch (DllNotFoundException ex)
            {
                // Each loader failure gets its own message and keeps the original as the inner
                // exception; other exception types propagate unchanged.
                throw new NotSupportedException(pymsgz.mckicg(521793), ex);
            }
            catch (BadImageFormatException ex)
            {
                throw new NotSupportedException(pymsgz.mckicg(521761), ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new NotSupportedException(pymsgz.mckicg(521896), ex);
            }

            // This runs after every value is read, so a failed check leaves nativeVersion and the
            // flags assigned while initialized is unchanged.
            if (status != 0 || marker != -1 || nativeVersion < pymsha.mckicj(0))
                throw new NotSupportedException(pymsgz.mckicg(522027));

            initialized = pymsha.mckicj(0) != 0;
            return nativeVersion;
        }

        public static void Reset()
        {
        }

        public static string Describe()
        {
            if (!initialized)
                return pymsgz.mckicg(522208);

            List<string> parts = new List<string>();
            if (hasFirstFeature)
                parts.Add(pymsgz.mckicg(522185));
            if (hasSecondFeature)
                parts.Add(pymsgz.mckicg(522189));
            if (hasThirdFeature)
                parts.Add(pymsgz.mckicg(522177));
            // The version is always appended, so the joined list is never empty.
            parts.Add(pymsgz.mckicg(522182) + nativeVersion.ToString());

            return pymsgz.mckicg(522160) + string.Join(pymsgz.mckicg(522158), parts.ToArray()) + pymsgz.mckicg(522145);
        }
    }
}
