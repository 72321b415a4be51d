/*
 * Static helpers that pick values by the current runtime platform: an architecture string, a
 * koirkd record, a list of version strings and two per-OS strings. rjntal tries the koirkd factory
 * for each matching OS in a fixed order. It falls back to a generic record with version 1.0.0 when
 * no factory gives a result. The class is abstract and holds only static members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AlleNo.Extensions
{
    internal abstract class koirke
    {
        public static string rjntak()
        {
            // Arm64 is tested first because Is64BitProcess is also true for a 64-bit Arm process;
            // swapping the checks would never return the Arm string.
            if (RuntimeInformation.ProcessArchitecture == Architecture.Arm64)
            {
                return koirlz.kqgmhs(10880);
            }
            else if (Environment.Is64BitProcess)
            {
                return koirlz.kqgmhs(10925);
            }
            else
            {
                return koirlz.kqgmhs(10971);
            }
        }
        /// <summary>
        /// A branch returns only when its factory gives non-null; otherwise control falls through
        /// to the next platform test and then to the fallback.
        /// </summary>
        public static koirkd rjntal()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                var macPlatform = koirkd.wlsrkd();

                if (macPlatform != null)
                {
                    return macPlatform;
                }
            }

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                var gnuLinuxPlatform = koirkd.wlsrkc();

                if (gnuLinuxPlatform != null)
                {
                    return gnuLinuxPlatform;
                }
            }

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                var windowsPlatform = koirkd.wlsrke();

                if (windowsPlatform != null)
                {
                    return windowsPlatform;
                }
            }

            // The fallback uses one string for both id and name and passes no extra string, so
            // igmtgs is empty.
            return new koirkd(koirlz.kqgmhs(10978), koirlz.kqgmhs(10978), new Version(1, 0, 0));
        }
        public static IEnumerable<string> rjntam(koirkd osInfo)
        {
            if (osInfo != null)
            {
                if (osInfo.igmtgr.Revision > 0)
                {
                    yield return osInfo.igmtgr.ToString(3);
                }

                if (osInfo.igmtgr.Minor > 0)
                {
                    yield return osInfo.igmtgr.ToString(2);
                }

                yield return osInfo.igmtgr.ToString(1);
            }

            yield break;
        }
        /// <summary>
        /// Unlike rjntal, which falls back, this throws NotSupportedException on any platform other
        /// than the three tested.
        /// </summary>
        public static string rjntan()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                return koirlz.kqgmhs(10803);
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                return koirlz.kqgmhs(10832);
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                return koirlz.kqgmhs(10856);
            }
            else
            {
                throw new NotSupportedException(koirlz.kqgmhs(10869));
            }
        }

        /// <summary>
        /// Same platform order and exception behaviour as rjntan, with a different string per
        /// platform.
        /// </summary>
        public static string rjntao()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                return koirlz.kqgmhs(11225);
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                return koirlz.kqgmhs(11016);
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                return koirlz.kqgmhs(11079);
            }
            else
            {
                throw new NotSupportedException(koirlz.kqgmhs(11103));
            }
        }
    }
}
