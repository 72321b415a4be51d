/*
 * Holds process-wide switches for call tracking and debug mode, each read lazily on first get and
 * cached in a nullable field. qqpkbl must run first: it stores the options and builds fyssro once,
 * and any later call returns early. Until then the tracking getter yields false and retries on
 * every get, because its cached value stays null. qqpkbk forwards a method and its arguments to
 * the shared tracker only while tracking is on, and several properties pass values straight
 * through to that tracker.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using IronSoftware;

namespace AlleNo.Extensions;

internal static class vrdcbc
{
    /// <summary>
    /// One tracker instance serves every member; the setters start or stop it rather than replace
    /// it.
    /// </summary>
    private static readonly vrdcbd tracker = new vrdcbd();
        /// <summary>
        /// Null means unresolved; a null read leaves it null, so the next get reads the setting
        /// again.
        /// </summary>
        private static bool? trackingEnabled;
        private static bool? debugEnabled;

        public static bool fyssrm
        {
            get
            {
                if (!trackingEnabled.HasValue)
                {
                    trackingEnabled = ReadTrackingSetting();
                }

                return trackingEnabled ?? false;
            }

            set
            {
                // Before qqpkbl runs, or while fyssro.wgmkit is false, the setter only logs and
                // leaves tracking unchanged.
                if (fyssro == null)
                {
                    Logger.Log(vrdccj.jwfycb(14299), ConsoleColor.Yellow);
                    return;
                }

                if (fyssro != null && !fyssro.wgmkit)
                {
                    Logger.Log(vrdccj.jwfycb(14237), ConsoleColor.Yellow);
                    return;
                }

                trackingEnabled = value;
                if (value)
                {
                    Logger.Log(vrdccj.jwfycb(13824), ConsoleColor.Yellow);
                    // Enabling passes the stored identifier and options to the tracker; disabling
                    // calls cajeoz.
                    tracker.cajeoy(fyssro?.wgmkib, fyssrp);
                }
                else
                {
                    Logger.Log(vrdccj.jwfycb(14034), ConsoleColor.Yellow);
                    tracker.cajeoz();
                }
            }
        }

        public static bool fyssrn
        {
            get
            {
                if (!debugEnabled.HasValue)
                {
                    debugEnabled = ReadDebugSetting();
                }

                return debugEnabled ?? false;
            }

            set
            {
                // Unlike tracking, the debug setter has no precondition and only logs the new
                // state.
                debugEnabled = value;
                if (debugEnabled.Value)
                {
                    Logger.Log(vrdccj.jwfycb(13968), ConsoleColor.Yellow);
                }
                else
                {
                    Logger.Log(vrdccj.jwfycb(13643), ConsoleColor.Yellow);
                }
            }
        }

        public static vrdbzs? fyssro
        {
            get;
            private set;
        }

        public static vrdcao? fyssrp
        {
            get;
            private set;
        }

        public static decimal fyssrq
        {
            get => tracker.wsdqaw;
            set => tracker.wsdqaw = value;
        }

        public static decimal fyssrr
        {
            get => tracker.wsdqax;
            set => tracker.wsdqax = value;
        }

        public static TimeSpan fyssrs
        {
            get => tracker.wsdqav;
            set => tracker.wsdqav = value;
        }

        public static string fyssrt
        {
            set => tracker.wsdqay = value;
        }

        public static void qqpkbk(
                MethodBase method,
            params object?[]? arguments
        )
        {
            // Returns silently when tracking is off or no method is given; a null arguments array
            // is still forwarded.
            if (!fyssrm || method is null)
            {
                return;
            }
            
            tracker.cajepa(method, arguments);
        }

        public static void qqpkbl(string? identifier, vrdcao? options)
        {
            // Only the first call initializes; a later call with another identifier is ignored.
            if (fyssro != null)
            {
                return;
            }

            Logger.Log(vrdccj.jwfycb(13610), ConsoleColor.Yellow);
            // fyssrp is stored before jieiyt runs because it is passed to that call.
            fyssrp = options;
            fyssro = vrdbzs.jieiyt(identifier, fyssrp);

            // These getters run after fyssro is set, so the lazy reads can now resolve from it.
            if (fyssrm)
            {
                tracker.cajeoy(identifier, options);
            }

            if (fyssrn)
            {
                vrdcbe.vomuwc(identifier, options);
            }
        }
        private static bool? ReadDebugSetting()
        {
            // With a debugger attached the flag comes from fyssro.wgmkir, staying unresolved
            // before qqpkbl. Otherwise any nonzero jwfyce(0) result enables debug, and that answer
            // is cached even before qqpkbl.
            if (Debugger.IsAttached)
            {
                if (fyssro == null)
                {
                    return null;
                }

                return fyssro.wgmkir;
            }

            return vrdcck.jwfyce(0) != 0;
        }
        private static bool? ReadTrackingSetting()
        {
            if (fyssro == null)
            {
                return null;
            }

            return fyssro.wgmkis;
        }
}
