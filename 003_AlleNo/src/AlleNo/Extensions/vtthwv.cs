/*
 * Holds process-wide switches and state for licensing, telemetry, verbose logging and developer
 * diagnostics, all in static fields shared by every caller. nubwlr applies a key once: it builds
 * flejxe through vtthux.fgoejp, stores flejxf, then starts whichever features have their flags on.
 * The three boolean flags are computed lazily on first read, and their setters can change them
 * later. The diagnostics object vtuxou is created, stopped and disposed only under the vtuxov
 * lock.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static partial class vtthwv
    {
        /// <summary>
        /// Single shared instance: flejxg, flejxh and flejxi read or write its fields directly, and
        /// the flejxb setter, nubwlq, nubwlr and nubwlw call into it.
        /// </summary>
        private static readonly vtthww vtuxot = new vtthww();
        /// <summary>
        /// Null until diagnostics start; it is set and cleared only inside lock(vtuxov).
        /// </summary>
        private static vtthwy vtuxou;
        private static readonly object vtuxov = new object();
        /// <summary>
        /// Null means not yet computed; each getter fills its field on first read.
        /// </summary>
        private static bool? vtuxow;
        private static bool? vtuxox;
        private static bool? vtuxoy;
        private static vtthux vtuxoz;
        private static vtthwh vtuxpa;

        public static bool flejxb
        {
            get
            {
                // A null result is not cached, so the next read computes it again; until then the
                // getter returns false.
                if (!vtuxow.HasValue)
                    vtuxow = nubwly();
                return vtuxow ?? false;
            }
            set
            {
                // The change is refused, with only a log line, until a key is applied and ixfuzq
                // reports true; the cached value stays as it was.
                if (flejxe == null)
                {
                    IronSoftware.Logger.Log("IronXL: Developer override requires a license key to be applied.", ConsoleColor.Magenta);
                    return;
                }

                if (!flejxe.ixfuzq)
                {
                    IronSoftware.Logger.Log("IronXL: Developer override requires a valid license.", ConsoleColor.Magenta);
                    return;
                }

                vtuxow = value;
                // True passes the applied key and flejxf to vvktsr; false calls vvktss.
                if (value)
                {
                    IronSoftware.Logger.Log("IronXL: Opted out of telemetry reporting; only licensing data is being transmitted.", ConsoleColor.Magenta);
                    vtuxot.vvktsr(flejxe?.ixfuyv, flejxf);
                }
                else
                {
                    IronSoftware.Logger.Log("IronXL: Opted into product telemetry & usage metric reporting for product improvements.", ConsoleColor.Magenta);
                    vtuxot.vvktss();
                }
            }
        }

        public static bool flejxc
        {
            get
            {
                if (!vtuxox.HasValue)
                    vtuxox = nubwlx();
                return vtuxox ?? false;
            }
            set
            {
                // Only records and logs the value; vtthwx.ytljfn runs only from nubwlr, and only
                // when this flag is on at that point.
                vtuxox = value;
                if (vtuxox.Value)
                    IronSoftware.Logger.Log("IronXL: verbose logging enabled.", ConsoleColor.Magenta);
                else
                    IronSoftware.Logger.Log("IronXL: verbose logging disabled.", ConsoleColor.Magenta);
            }
        }

        public static bool flejxd
        {
            get
            {
                if (!vtuxoy.HasValue)
                    vtuxoy = nubwly();
                return vtuxoy ?? false;
            }
            set
            {
                vtuxoy = value;
                if (vtuxoy ?? false)
                {
                    IronSoftware.Logger.Log("IronXL: developer diagnostics enabled.", ConsoleColor.Magenta);
                    lock (vtuxov)
                    {
                        // Diagnostics can start here only after nubwlr has stored both flejxe and
                        // flejxf. Enabling earlier just records the flag, and nubwlr then starts
                        // diagnostics itself.
                        if (vtuxou == null && flejxe != null && flejxf != null)
                        {
                            vtuxou = new vtthwy();
                            vtuxou.cobjgw(flejxe?.ixfuyv, flejxf);
                        }
                    }
                }
                else
                {
                    IronSoftware.Logger.Log("IronXL: developer diagnostics disabled.", ConsoleColor.Magenta);
                    lock (vtuxov)
                    {
                        if (vtuxou != null)
                        {
                            // Stopped with cobjgx and dropped, so a later enable builds a fresh
                            // instance.
                            vtuxou.cobjgx();
                            vtuxou = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set only by nubwlr, and only when fgoejp succeeds; non-null means a key has been
        /// applied.
        /// </summary>
        public static vtthux flejxe
        {
            get { return vtuxoz; }
            private set { vtuxoz = value; }
        }
        public static vtthwh flejxf
        {
            get { return vtuxpa; }
            private set { vtuxpa = value; }
        }

        public static decimal flejxg
        {
            get => vtuxot.ukldya;
            set => vtuxot.ukldya = value;
        }

        public static decimal flejxh
        {
            get => vtuxot.ukldyb;
            set => vtuxot.ukldyb = value;
        }

        public static string flejxi
        {
            set => vtuxot.ukldyc = value;
        }

        public static void nubwlq(MethodBase gqcehe, params object[] gqcehf)
        {
            // Calls are dropped while flejxb is false or no method is given.
            if (!flejxb || gqcehe == null)
                return;

            vtuxot.vvktst(gqcehe, gqcehf);
        }

        public static void nubwlr(string gqcehe, vtthwh gqcehf)
        {
            // Only the first successful call takes effect. After a LicensingException, flejxe
            // stays null, so a later call can retry; other exceptions propagate.
            if (flejxe != null)
                return;

            if (flejxb || flejxc || flejxd)
                IronSoftware.Logger.Log("IronXL: content protection bypass activated.", ConsoleColor.Magenta);

            try
            {
                flejxe = vtthux.fgoejp(gqcehe, gqcehf);
            }
            catch (LicensingException ex)
            {
                IronSoftware.Logger.Log("IronXL licensing error: " + ex.Message, ConsoleColor.Magenta);
                return;
            }

            // Stored only after validation succeeds, so this path sets flejxe and flejxf together.
            flejxf = gqcehf;
            if (flejxb)
            {
                vtuxot.vvktsr(gqcehe, gqcehf);
            }

            if (flejxc)
            {
                vtthwx.ytljfn(gqcehe, gqcehf);
            }

            if (flejxd)
            {
                nubwls(gqcehf, gqcehe);
            }
        }

        private static void nubwls(vtthwh gqcehe, string gqcehf)
        {
            lock (vtuxov)
            {
                // Guards against a second instance when the flejxd setter already created one.
                if (vtuxou != null)
                    return;

                vtuxou = new vtthwy();
                vtuxou.cobjgw(gqcehf, gqcehe);
            }
        }

        public static void nubwlt(vtthwh gqcehe, int gqcehf, string gqcehg, double gqcehh)
        {
            // These forwarders read vtuxou without the lock and return quietly while diagnostics
            // are off or not started.
            if (!flejxd || vtuxou == null)
                return;

            vtuxou.cobjhi(gqcehe, gqcehf, gqcehg, gqcehh);
        }

        public static void nubwlu(vtthwh gqcehe, bool gqcehf, int gqcehg, long gqcehh)
        {
            if (!flejxd || vtuxou == null)
                return;

            vtuxou.cobjhj(gqcehe, gqcehf, gqcehg, gqcehh);
        }

        public static void nubwlv(string gqcehe, Dictionary<string, object> gqcehf)
        {
            if (!flejxd || vtuxou == null)
                return;

            vtuxou.cobjhk(gqcehe, gqcehf);
        }

        public static void nubwlw()
        {
            // Calls vvktss whatever the flags are, then disposes diagnostics under the lock;
            // because vtuxou is nulled, a second call skips the dispose.
            vtuxot.vvktss();

            lock (vtuxov)
            {
                if (vtuxou != null)
                {
                    vtuxou.Dispose();
                    vtuxou = null;
                }
            }
        }

        private static bool? nubwlx()
        {
            // With no debugger attached the result is false. With one attached it is
            // flejxe?.ixfuzo, which is null before a key is applied, so flejxc re-evaluates until
            // then.
            return Debugger.IsAttached ? flejxe?.ixfuzo : false;
        }
    }
}
