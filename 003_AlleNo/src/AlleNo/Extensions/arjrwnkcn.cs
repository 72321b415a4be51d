/*
 * Locates and queries a native library before it is used. pymozr probes candidate directories for
 * a file, trying an architecture-named subfolder of each directory before the directory itself.
 * The architecture is worked out once per process, from the process bitness on Windows or from an
 * environment variable elsewhere. pymozs builds on that probe: toyedo is a check that does not
 * throw, and toyedp does the real initialization, reading values through pymozw.rtuxik and caching
 * one number and four flags. toyedr and toyeds then require or report that cached state, so toyedp
 * must succeed before toyedr is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

namespace AlleNo.Extensions
{
    internal static partial class pymozr
    {
        private static readonly object loadLock;
        private const string ArchitectureX86 = "x86";
        private const string ArchitectureX64 = "x64";
        private const string ArchitectureIa64 = "ia64";
        private const string ArchitectureArm = "arm";
        private const string ArchitectureArm64 = "arm64";
        /// <summary>
        /// Handles keyed by string. The factory-less Lazy builds an empty dictionary on first
        /// access.
        /// </summary>
        private static readonly Lazy<Dictionary<string, IntPtr>> loadedLibraries;
        private static readonly Lazy<string> processArchitecture;
        private static Exception loadError;
        /// <summary>
        /// Exposes loadError read-only outside this type, because the setter is private to pymozr
        /// and its partial parts.
        /// </summary>
        internal static Exception xcuiwq { 
            get { 
                return loadError ; 
            } 
            private set { 
                loadError = value ; 
            }
        }
        /// <summary>
        /// Casts Environment.OSVersion.Platform to int and compares it with pymsha.mckicj values
        /// rather than PlatformID members. One value returns a fixed result and another is tested
        /// for equality.
        /// </summary>
        private static bool IsWindowsPlatform
        {
            get
            {
                var platform = Environment.OSVersion.Platform;
                if ((int)platform == pymsha.mckicj(6))
                {
                    return pymsha.mckicj(0) != 0;
                }
                return (int)platform == pymsha.mckicj(9);
            }
        }
        /// <summary>
        /// Called only through the processArchitecture Lazy, so the environment is read once and
        /// later changes to the variable are ignored.
        /// </summary>
        private static string GetProcessArchitecture()
        {
            // On Windows only the process bitness matters, so the environment variable is never
            // read.
            if (IsWindowsPlatform)
            {
                if (!Environment.Is64BitProcess)
                {
                    return pymsgz.mckicg(519900);
                }
                else
                {
                    return pymsgz.mckicg(519888);
                }
            }

            // Off Windows the variable's value is matched case by case using the comparison mode
            // from pymsha.mckicj(3).
            var arch = Environment.GetEnvironmentVariable(pymsgz.mckicg(519892));
            if (string.Equals(arch, pymsgz.mckicg(519900), (StringComparison)pymsha.mckicj(3)))
            {
                return pymsgz.mckicg(519900);
            }
            // Two accepted spellings share one branch, and both are narrowed to the 32-bit name
            // when the process itself is not 64-bit.
            if (string.Equals(arch, pymsgz.mckicg(519867), (StringComparison)pymsha.mckicj(3)) || string.Equals(arch, pymsgz.mckicg(519888), (StringComparison)pymsha.mckicj(3)))
            {
                if (!Environment.Is64BitProcess)
                {
                    return pymsgz.mckicg(519900);
                }
                else
                {
                    return pymsgz.mckicg(519888);
                }
            }
            if (string.Equals(arch, pymsgz.mckicg(519857), (StringComparison)pymsha.mckicj(3)))
            {
                return pymsgz.mckicg(519857);
            }
            if (string.Equals(arch, pymsgz.mckicg(519862), (StringComparison)pymsha.mckicj(3)))
            {
                if (!Environment.Is64BitProcess)
                {
                    return pymsgz.mckicg(519862);
                }
                else
                {
                    return pymsgz.mckicg(519850);
                }
            }
            // An unrecognised value is returned unchanged, and null when the variable is unset.
            // iliami then skips the subfolder probe for a null or empty result.
            return arch;
        }
        /// <summary>
        /// Searches up to four roots in a fixed order and returns at the first hit: the caller's
        /// directory, pymowl.mbaggw, the AppDomain base directory, and the executing assembly's
        /// folder. A null or empty fileName throws before any probing.
        /// </summary>
        internal static bool iliamh(string fileName, string directory)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException(pymsgz.mckicg(519840));
            }

            if (iliami(fileName, directory))
            {
                return pymsha.mckicj(0) != 0;
            }

            // Skips pymowl.mbaggw when it is the same string as the caller's directory, so that
            // folder is not probed twice.
            if ((directory != pymowl.mbaggw) && iliami(fileName, pymowl.mbaggw))
            {
                return pymsha.mckicj(0) != 0;
            }

            if (iliami(fileName, AppDomain.CurrentDomain.BaseDirectory))
            {
                return pymsha.mckicj(0) != 0;
            }
            if (iliami(fileName, System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)))
            {
                return pymsha.mckicj(0) != 0;
            }
            return pymsha.mckicj(1) != 0;
        }

        /// <summary>
        /// A missing or null directory fails at once without touching the file system further.
        /// Otherwise the path is made absolute, so relative inputs resolve against the current
        /// working directory.
        /// </summary>
        private static bool iliami(string fileName, string directory)
        {
            if (!Directory.Exists(directory))
            {
                return pymsha.mckicj(1) != 0;
            }

            directory = System.IO.Path.GetFullPath(directory);

            var architecture = processArchitecture.Value;
            if (!string.IsNullOrEmpty(architecture))
            {
                // For example, with architecture "x64" this tries directory/x64/fileName before
                // directory/fileName.
                if (iliamj(new FileInfo(System.IO.Path.Combine(System.IO.Path.Combine(directory, architecture), fileName))))
                {
                    return pymsha.mckicj(0) != 0;
                }
            }

            return iliamj(new FileInfo(System.IO.Path.Combine(directory, fileName)));
        }

        /// <summary>
        /// Sets up all three shared fields before any static member runs. Both Lazy instances use
        /// the same thread-safety mode, taken from pymsha.mckicj(0).
        /// </summary>
        static pymozr()
        {
            loadLock = new object();
            loadedLibraries = new Lazy<Dictionary<string, IntPtr>>((LazyThreadSafetyMode)pymsha.mckicj(0));
            processArchitecture = new Lazy<string>(GetProcessArchitecture, (LazyThreadSafetyMode)pymsha.mckicj(0));
        }

        [SecurityCritical]
        [SuppressUnmanagedCodeSecurity]
        private static class WindowsLoader
        {
            private const uint LoadWithAlteredSearchPath = 8;

            [DllImport("kernel32",
                EntryPoint = "LoadLibraryEx",
                CharSet = CharSet.Unicode,
                SetLastError = true)]
            private static extern IntPtr LoadLibraryEx(string lpFileName, IntPtr hReservedNull, uint dwFlags);
            /// <summary>
            /// Wraps LoadLibraryEx, which returns IntPtr.Zero on failure. SetLastError lets the
            /// caller read the Win32 error through Marshal.GetLastWin32Error.
            /// </summary>
            public static IntPtr LoadLibrary(string lpFileName)
            {
                return LoadLibraryEx(lpFileName, IntPtr.Zero, (uint)pymsha.mckicj(12));
            }
        }
        [SecurityCritical]
        [SuppressUnmanagedCodeSecurity]
        private static class UnixLoader
        {
            private const int RtldNow = 2;

            [DllImport("libdl.so",
                EntryPoint = "dlopen",
                SetLastError = true)]
            private static extern IntPtr DlOpen(string fileName, int flags);
            /// <summary>
            /// Wraps dlopen, which returns IntPtr.Zero when the library cannot be opened.
            /// </summary>
            public static IntPtr Open(string fileName)
            {
                return DlOpen(fileName, pymsha.mckicj(4));
            }
        }
    }
    internal static class pymozs
    {
        private const int ReservedValue1 = 1;
        private const int ReservedValue2 = 1;
        /// <summary>
        /// Cached by toyedp and returned on every later call once isInitialized is set.
        /// </summary>
        private static int nativeValue;
        private static bool hasFeature1;
        private static bool hasFeature2;
        private static bool hasFeature3;
        private static bool hasFeature4;
        private static bool isInitialized;
        /// <summary>
        /// Reports whether the library looks usable without throwing. Any exception, including
        /// native load failures, maps to the same failure value.
        /// </summary>
        public static bool toyedo(string directory = null)
        {
            if (!isInitialized)
            {
                // The pymowg flags short-circuit before any native call, matching the
                // NotSupportedException path in toyedp.
                if (pymowg.jtbpsq || pymowg.jtbpsu)
                {
                    return pymsha.mckicj(1) != 0;
                }
                try
                {
                    if (pymozr.iliamh(pymozw.ccvfiz, directory))
                    {
                        var v = pymozw.rtuxik(pymsha.mckicj(1));
                        var r = pymozw.rtuxik(pymsha.mckicj(0));
                        var p = pymozw.rtuxik(pymsha.mckicj(25));
                        // || binds tighter than ?:, so a nonzero v or an r other than -1 yields
                        // mckicj(1). Only otherwise is p compared, turning p < mckicj(0) into 1 or
                        // 0 and testing that against mckicj(1).
                        var num1 = (v != 0) || (r != -1)? pymsha.mckicj(1) : (p < pymsha.mckicj(0) ? 1 : 0) == pymsha.mckicj(1) ? 1 : 0;
                        var num2 = num1;
                        return num2 != 0;
                    }

                    return pymsha.mckicj(1) != 0;
                }
                catch
                {
                    return pymsha.mckicj(1) != 0;
                }
            }

            return pymsha.mckicj(0) != 0;
        }

        /// <summary>
        /// Once isInitialized is set, returns the cached value without rechecking anything.
        /// </summary>
        public static int toyedp(string directory = null)
        {
            if (isInitialized)
            {
                return nativeValue;
            }

            if (pymowg.jtbpsq || pymowg.jtbpsu)
            {
                throw new NotSupportedException(pymsgz.mckicg(519833));
            }

            int v;
            int r;
            try
            {
                // The probe's result is ignored here, so a file that is not found shows up only as
                // an exception from the rtuxik calls below.
                pymozr.iliamh(pymozw.ccvfiz, directory);

                v = pymozw.rtuxik(pymsha.mckicj(1));
                r = pymozw.rtuxik(pymsha.mckicj(0));
                nativeValue = pymozw.rtuxik(pymsha.mckicj(25));
                hasFeature1 = pymozw.rtuxik(pymsha.mckicj(12)) > pymsha.mckicj(1);
                hasFeature2 = pymozw.rtuxik(pymsha.mckicj(29)) > pymsha.mckicj(1);
                hasFeature3 = pymozw.rtuxik(pymsha.mckicj(27)) > pymsha.mckicj(1);
                hasFeature4 = pymozw.rtuxik(pymsha.mckicj(28)) > pymsha.mckicj(1);
            }
            catch (DllNotFoundException e)
            {
                throw new NotSupportedException(pymsgz.mckicg(520031), e);
            }
            catch (BadImageFormatException e)
            {
                throw new NotSupportedException(pymsgz.mckicg(519987), e);
            }
            catch (EntryPointNotFoundException e)
            {
                throw new NotSupportedException(pymsgz.mckicg(520126), e);
            }

            // This is the same v/r test as toyedo, plus a range check on nativeValue. If it
            // throws, the cached fields keep the values just read, but isInitialized stays unset,
            // so the next call repeats the whole sequence.
            if ((v != 0) || (r != -1) || (nativeValue < pymsha.mckicj(0)))
            {
                throw new NotSupportedException(pymsgz.mckicg(519221));
            }

            if (pymozw.rtuxik(pymsha.mckicj(330)) > pymsha.mckicj(1))
            {
                pymozw.rtuxio(pymowl.mbaggx);
            }

            isInitialized = pymsha.mckicj(0) != 0;
            return nativeValue;
        }

        public static void toyedq()
        {

        }
        /// <summary>
        /// Throws InvalidOperationException unless toyedp has completed, then repeats toyedp's
        /// conditional rtuxio step.
        /// </summary>
        internal static void toyedr()
        {
            if (!isInitialized)
            {
                throw new InvalidOperationException();
            }

            if (pymozw.rtuxik(pymsha.mckicj(330)) > pymsha.mckicj(1))
            {
                pymozw.rtuxio(pymowl.mbaggx);
            }
        }

        /// <summary>
        /// Lists each enabled flag's tag, then the cached number, joined by a separator inside
        /// fixed delimiters. For example, with only flags 1 and 3 set and nativeValue 5, the list
        /// holds three entries, the last ending in "5".
        /// </summary>
        public static string toyeds()
        {
            if (isInitialized)
            {

                var dialed = new List<string>();

                if (hasFeature1)
                {
                    dialed.Add(pymsgz.mckicg(519380));
                }

                if (hasFeature2)
                {
                    dialed.Add(pymsgz.mckicg(519368));
                }

                if (hasFeature3)
                {
                    dialed.Add(pymsgz.mckicg(519372));
                }

                if (hasFeature4)
                {
                    dialed.Add(pymsgz.mckicg(519361));
                }

                dialed.Add(pymsgz.mckicg(519365) + nativeValue.ToString());

                return pymsgz.mckicg(519359) + string.Join(pymsgz.mckicg(519338), dialed.ToArray()) + pymsgz.mckicg(519341);
            }

            // Returned when toyedp has not completed, so none of the cached fields are read.
            return pymsgz.mckicg(519406);
        }
    }
}
