/*
 * Wraps a native library behind one static gate. IsSupported probes the library without changing
 * any state, while InitializeWithOptions loads it, reads capability values through pympae.upxwsu,
 * applies configuration and caches the results in static fields. Every operation from Shutdown
 * through Restore throws InvalidOperationException until the shared initialized flag is set, then
 * checks the same upxwsu query before calling its native entry point. Describe turns the cached
 * fields into text. Calls must go Initialize first, then the operations, then Shutdown or
 * TryShutdown, which clear the flag.
 */
using System;
using System.Collections.Generic;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    internal static class NativeEngine
    {
        private enum EngineState
        {
            None = 0,
            Active = 1,
            Paused = 2,
            Unknown = -1
        }

        private const int SupportedVersion = 14;
        private const int MinimumVersion = 4;
        /// <summary>
        /// Filled from query 25 during initialization, checked against the minimum threshold,
        /// returned by InitializeWithOptions and printed by Describe.
        /// </summary>
        private static int apiVersion;
        /// <summary>
        /// Built from three queries as major, minor and build, and read only by Describe.
        /// </summary>
        private static System.Version libraryVersion;
        /// <summary>
        /// This flag and the next two are each true when their query result exceeds the mckicj(1)
        /// threshold, and only Describe reads them.
        /// </summary>
        private static bool isFlagged;
        private static bool hasFeature;
        private static bool hasExtension;
        /// <summary>
        /// Set only after every load step and check has passed, and cleared only by a successful
        /// Shutdown.
        /// </summary>
        private static bool initialized;
        /// <summary>
        /// Before initialization, loads the library and repeats the status, result and version
        /// checks that InitializeWithOptions enforces, but returns a bool instead of throwing and
        /// writes no fields. Any exception becomes the fallback return value. After initialization
        /// it returns without touching the library.
        /// </summary>
        public static bool IsSupported(string libraryPath = null)
        {
            if ((!initialized ? true : false))
            {
                // When either pymowg flag is set, the library is not probed at all.
                // InitializeWithOptions throws in the same case.
                if (pymowg.jtbpsq || pymowg.jtbpsr)
                {
                    return pymsha.mckicj(1) != 0;
                }
                try
                {
                    if (!pymozr.iliamh(pympae.lsddco, libraryPath))
                    {
                        return pymsha.mckicj(1) != 0;
                    }

                    int status = pympae.upxwsu(pymsha.mckicj(1));
                    int result = pympae.upxwsu(pymsha.mckicj(0));
                    int version = pympae.upxwsu(pymsha.mckicj(25));
                    bool supported;
                    if ((status != 0) || (result != -1))
                    {
                        supported = pymsha.mckicj(1) != 0;
                    }
                    else
                    {
                        // Comparing two bools for equality makes the answer depend on whether
                        // version is below the threshold, with the sense set by the right-hand
                        // operand.
                        supported = (version < pymsha.mckicj(6)) == (pymsha.mckicj(1) != 0);
                    }

                    return supported;
                }
                catch
                {
                    return pymsha.mckicj(1) != 0;
                }
            }

            return pymsha.mckicj(0) != 0;
        }

        public static int Initialize(string libraryPath = null)
        {
            // Passes cast mckicj values instead of the parameter defaults declared on
            // InitializeWithOptions.
            return InitializeWithOptions(libraryPath, (pympab)pymsha.mckicj(4), (pympad)pymsha.mckicj(31), (pympac)pymsha.mckicj(4));
        }

        [CLSCompliant(false)]
        public static int InitializeWithOptions(string libraryPath = null, pympab mode = pympab.udyosz, pympad flags = pympad.sxplxf, pympac options = pympac.uhhgdv)
        {
            int status = default(int);
            int result = default(int);
            if (!initialized)
            {
                if (pymowg.jtbpsq || pymowg.jtbpsr)
                {
                    throw new NotSupportedException(pymsgz.mckicg(519309));
                }
                try
                {
                    // Unlike in IsSupported, the return value is ignored here. A failed load
                    // surfaces through the exceptions caught below or through the status check.
                    pymozr.iliamh(pympae.lsddco, libraryPath);
                    status = pympae.upxwsu(pymsha.mckicj(1));
                    result = pympae.upxwsu(pymsha.mckicj(0));
                    apiVersion = pympae.upxwsu(pymsha.mckicj(25));
                    isFlagged = pympae.upxwsu(pymsha.mckicj(12)) > pymsha.mckicj(1);
                    hasFeature = pympae.upxwsu(pymsha.mckicj(29)) > pymsha.mckicj(1);
                    hasExtension = pympae.upxwsu(pymsha.mckicj(27)) > pymsha.mckicj(1);
                    // Mode and flags reach the library only when query 49 passes; otherwise those
                    // arguments have no effect. Flags and options are merged with bitwise OR into
                    // one uint.
                    if (pympae.upxwsu(pymsha.mckicj(49)) > pymsha.mckicj(1))
                    {
                        pympae.upxwsv((int)mode);
                        pympae.upxwsw((uint)flags | (uint)options);
                    }

                    if (pympae.upxwsu(pymsha.mckicj(330)) > pymsha.mckicj(1))
                    {
                        pympae.upxwsx(pymowl.mbaggx);
                    }

                    libraryVersion = new Version(pympae.upxwsu(pymsha.mckicj(31)), pympae.upxwsu(pymsha.mckicj(302)), pympae.upxwsu(pymsha.mckicj(288)));
                }
                catch (DllNotFoundException ex)
                {
                    throw new NotSupportedException(pymsgz.mckicg(519502), ex);
                }
                catch (BadImageFormatException ex2)
                {
                    throw new NotSupportedException(pymsgz.mckicg(519469), ex2);
                }
                catch (EntryPointNotFoundException ex3)
                {
                    throw new NotSupportedException(pymsgz.mckicg(519603), ex3);
                }

                // This check runs outside the try, so its exception has no inner exception.
                if (status != 0 || result != -1 || apiVersion < pymsha.mckicj(6))
                {
                    throw new NotSupportedException(pymsgz.mckicg(518709));
                }

                // Assigned last, so a throw anywhere above leaves the engine uninitialized.
                initialized = pymsha.mckicj(0) != 0;
            }

            return apiVersion;
        }

        public static void TryShutdown()
        {
            // Returns quietly when not initialized. Shutdown can still throw NotSupportedException
            // when the capability query fails.
            if ((!initialized ? true : false))
            {
                return;
            }

            Shutdown();
        }

        public static void Shutdown()
        {
            if (!initialized)
            {
                throw new InvalidOperationException();
            }

            // This query 321 gate is shared by every operation. When it fails here, initialized
            // stays true and the native shutdown is never called.
            if (pympae.upxwsu(pymsha.mckicj(321)) >= pymsha.mckicj(0))
            {
                pympae.upxwsy();
                initialized = false;
            }
            else
            {
                throw new NotSupportedException(pymsgz.mckicg(518889));
            }
        }

        public static void Flush()
        {
            if (!initialized)
            {
                throw new InvalidOperationException();
            }

            if (pympae.upxwsu(pymsha.mckicj(321)) >= pymsha.mckicj(0))
            {
                pympae.upxwsz();
            }
            else
            {
                throw new NotSupportedException(pymsgz.mckicg(518786));
            }
        }

        public static void Reset()
        {
            if (!initialized)
            {
                throw new InvalidOperationException();
            }

            if (pympae.upxwsu(pymsha.mckicj(321)) >= pymsha.mckicj(0))
            {
                pympae.upxwta();
            }
            else
            {
                throw new NotSupportedException(pymsgz.mckicg(518939));
            }
        }

        public static long GetStatistics(out int count)
        {
            if (!initialized)
            {
                throw new InvalidOperationException();
            }

            if (pympae.upxwsu(pymsha.mckicj(321)) >= pymsha.mckicj(0))
            {
                // The native call supplies both the long result and count.
                return pympae.upxwtb(out count);
            }

            throw new NotSupportedException(pymsgz.mckicg(519092));
        }

        public static void Enable()
        {
            if (!initialized)
            {
                throw new InvalidOperationException();
            }

            if (pympae.upxwsu(pymsha.mckicj(321)) >= pymsha.mckicj(0))
            {
                // Enable and Disable call the same upxwtc entry point with different arguments,
                // and Restore reuses it for its return value.
                pympae.upxwtc(pymsha.mckicj(0));
            }
            else
            {
                throw new NotSupportedException(pymsgz.mckicg(518221));
            }
        }

        public static void Disable()
        {
            if (!initialized)
            {
                throw new InvalidOperationException();
            }

            if (pympae.upxwsu(pymsha.mckicj(321)) >= pymsha.mckicj(0))
            {
                pympae.upxwtc(pymsha.mckicj(1));
            }
            else
            {
                throw new NotSupportedException(pymsgz.mckicg(518374));
            }
        }

        public static long Restore(bool useDefault = true)
        {
            if (!initialized)
            {
                throw new InvalidOperationException();
            }

            if (pympae.upxwsu(pymsha.mckicj(321)) < pymsha.mckicj(0))
            {
                throw new NotSupportedException(pymsgz.mckicg(518527));
            }

            // useDefault true passes -1; false passes mckicj(4).
            return pympae.upxwtc(useDefault ? -1 : pymsha.mckicj(4));
        }

        /// <summary>
        /// Before initialization, returns a fixed string without reading any field. Otherwise it
        /// collects labels for the set capability flags, the API version, a note when that version
        /// is above or below the mckicj(35) reference (an equal version adds neither), and the
        /// library version. It then joins the labels with a separator and wraps them in a prefix
        /// and suffix.
        /// </summary>
        public static string Describe()
        {
            if (!initialized)
            {
                return pymsgz.mckicg(518408);
            }

            List<string> list = new List<string>();
            if (isFlagged)
            {
                list.Add(pymsgz.mckicg(518655));
            }

            if (hasFeature)
            {
                list.Add(pymsgz.mckicg(518643));
            }

            if (hasExtension)
            {
                list.Add(pymsgz.mckicg(518647));
            }

            list.Add(pymsgz.mckicg(518636) + apiVersion.ToString());
            if (apiVersion > pymsha.mckicj(35))
            {
                list.Add(pymsgz.mckicg(518630) + pymsha.mckicj(35).ToString());
            }

            if (apiVersion < pymsha.mckicj(35))
            {
                list.Add(pymsgz.mckicg(518614) + pymsha.mckicj(35).ToString());
            }

            if (libraryVersion.Major > pymsha.mckicj(1))
            {
                // The version is printed with a component count, and Build is appended after a
                // separator only when it is nonzero.
                list.Add((libraryVersion.Build != 0) ? (pymsgz.mckicg(518599) + libraryVersion.ToString(pymsha.mckicj(4)) + pymsgz.mckicg(518588) + libraryVersion.Build) : (pymsgz.mckicg(518599) + libraryVersion.ToString(pymsha.mckicj(4))));
            }

            return pymsgz.mckicg(518581) + string.Join(pymsgz.mckicg(518561), list.ToArray()) + pymsgz.mckicg(518564);
        }
    }
}
