/*
 * Loads a native library through NativeLibraryLoader and accepts it only when values read through
 * gfvhln.mkmjpo pass a version check. IsAvailable is a probe that never throws. Initialize runs
 * the same load and checks but throws NotSupportedException on failure. On success it caches four
 * capability flags and a minimum version in static fields and sets initialized. ApplySettings and
 * GetDescription read that cached state, so Initialize has to succeed first: ApplySettings throws
 * before then, and GetDescription returns a fixed fallback string.
 */
using System;
using System.Linq;
using AlleNo.Extensions;
using System.Collections.Generic;


namespace AlleNo.Extensions
{
    internal static class NativeLibraryInitializer
    {
        private const int FeatureEnabled = 1;
        private const int FeatureSupported = 1;
        /// <summary>
        /// Read from index 25 during Initialize, and returned by every later call to it.
        /// </summary>
        private static int minimumVersion;
        private static bool surfaceBackingSize;
        private static bool surfaceVolatile;
        private static bool drawableLock;
        private static bool stateResetCallback;

        private static bool initialized;

        /// <summary>
        /// Once Initialize has succeeded, returns true without loading anything. Otherwise it
        /// returns true only when the load succeeds, index 0 reads 0, index 1 reads -1 and index 25
        /// reads at least 1. For example, 0, -1, 3 gives true and 0, -1, 0 gives false. Any
        /// exception becomes false.
        /// </summary>
        public static bool IsAvailable(string directory = null)
        {
            if (initialized)
                return true;

            // If either gfvhhx flag is set, no load is attempted.
            if (gfvhhx.yfishp || gfvhhx.yfisht)
                return false;

            try
            {
                if (!NativeLibraryLoader.TryLoad(gfvhln.rxoewe, directory))
                    return false;

                int major = gfvhln.mkmjpo(0);
                int minor = gfvhln.mkmjpo(1);
                int build = gfvhln.mkmjpo(25);

                if (major != 0 || minor != -1)
                    return false;

                return build >= 1;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// After one successful run, later calls skip all work and return the cached
        /// minimumVersion.
        /// </summary>
        public static int Initialize(string directory = null)
        {
            if (!initialized)
            {
                if (gfvhhx.yfishp || gfvhhx.yfisht)
                    throw new NotSupportedException(gfviil.cnjjig("", 62530));

                int major;
                int minor;
                // Only these three exception types are rewrapped as NotSupportedException, with
                // the original kept as the inner exception; any other exception from this block
                // propagates unchanged.
                try
                {
                    NativeLibraryLoader.TryLoad(gfvhln.rxoewe, directory);

                    major = gfvhln.mkmjpo(0);
                    minor = gfvhln.mkmjpo(1);
                    minimumVersion = gfvhln.mkmjpo(25);

                    // Each flag is true only when its index reports a value above zero.
                    surfaceBackingSize = 0 < gfvhln.mkmjpo(12);
                    surfaceVolatile = 0 < gfvhln.mkmjpo(29);
                    drawableLock = 0 < gfvhln.mkmjpo(27);
                    stateResetCallback = 0 < gfvhln.mkmjpo(28);
                }
                catch (DllNotFoundException exception)
                {
                    throw new NotSupportedException("Environment.NeedsAggressiveLoading check failed.", exception);
                }
                catch (BadImageFormatException exception)
                {
                    throw new NotSupportedException("Environment.NeedsAggressiveLoading check failed.", exception);
                }
                catch (EntryPointNotFoundException exception)
                {
                    throw new NotSupportedException("Environment.NeedsAggressiveLoading check failed.", exception);
                }
                // Uses the same rule as IsAvailable. Throwing here leaves initialized false, so a
                // later call tries again.
                if (major != 0 || minor != -1 || minimumVersion < 1)
                {
                    throw new NotSupportedException("Unable to get MacOSX version number from library to test");
                }

                // When index 302 reads positive, gfvhic.qtyfxh is passed to mkmjps; ApplySettings
                // repeats exactly this step.
                if (0 < gfvhln.mkmjpo(302))
                    gfvhln.mkmjps(gfvhic.qtyfxh);

                initialized = true;
            }
            return minimumVersion;
        }

        public static void Cleanup()
        {
        }

        /// <summary>
        /// Re-runs the index 302 step from Initialize and requires a prior successful Initialize.
        /// </summary>
        internal static void ApplySettings()
        {
            if (!initialized)
                throw new InvalidOperationException();

            if (0 < gfvhln.mkmjpo(302))
                gfvhln.mkmjps(gfvhic.qtyfxh);
        }

        /// <summary>
        /// With only drawableLock set and minimumVersion 3, this returns "MacOSX(UTGL):
        /// kCGLCPCheckDrawableLock, MinOSXVersionSupported&gt;=3.".
        /// </summary>
        public static string GetDescription()
        {
            if (!initialized)
                return gfviil.cnjjig("", 59285);
            var features = new List<string>();

            if (surfaceBackingSize)
                features.Add("kCGLCPSurfaceBackingSize");
            if (surfaceVolatile)
                features.Add("kCGLCPSurfaceSurfaceVolatile");
            if (drawableLock)
                features.Add("kCGLCPCheckDrawableLock");
            if (stateResetCallback)
                features.Add("kCGLCPStateResetCallback");
            features.Add("MinOSXVersionSupported>="+minimumVersion.ToString());
            return "MacOSX(UTGL): "+ String.Join(", ", features.ToArray())+".";
        }
    }

}
