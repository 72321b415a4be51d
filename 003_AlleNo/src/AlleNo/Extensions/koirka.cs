/*
 * Decides whether a license is valid for a koirkf key. mwwlor finds the license text from the
 * ggnapd override, the per-key cache, or names resolved by koirlu.wxnynv in mwwlon. mwwlom then
 * checks it with koireq.hjvpsi and koirjb.tyxuio, retrying with a koireo built from the key. A
 * success is latched in apvrqw and skips later checks until ggnapd is reassigned. ggnapc makes
 * mwwlom, mwwloo and mwwlop fail up front, while mwwlos and mwwlot run single koirep tests in
 * order and report the first failure.
 */
using System;
using IronSoftware.Exceptions;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal static class koirka
    {
        /// <summary>
        /// License text per key.txeksy. mwwlor adds an entry before looking anything up, so a key
        /// whose lookups fail keeps the placeholder and is not looked up again.
        /// </summary>
        private static readonly Dictionary<string, string> apvrqv = new Dictionary<string, string>();

        /// <summary>
        /// Once true, mwwlom returns true for any non-blank license without checking it; only the
        /// ggnapd setter clears it.
        /// </summary>
        private static bool apvrqw;

        private static string apvrqx;

        /// <summary>
        /// When true, mwwlom, mwwloo and mwwlop fail before any other check.
        /// </summary>
        private static bool apvrqy;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool ggnapc
        {
            get
            {
                return apvrqy;
            }
            set
            {
                apvrqy = value;
            }
        }

        /// <summary>
        /// Checked first by mwwlor. Assigning it resets apvrqw, so the next mwwlom call validates
        /// afresh.
        /// </summary>
        public static string ggnapd
        {
            get
            {
                return apvrqx;
            }
            set
            {
                apvrqw = false;
                apvrqx = value;
            }
        }

        public static bool mwwlol(koirkf key)
        {
            string _;
            return mwwlom(key, mwwlor(key), out _);
        }

        /// <summary>
        /// Check order is ggnapc, then blank license, then the apvrqw shortcut, so a blank license
        /// fails even after an earlier success.
        /// </summary>
        public static bool mwwlom(koirkf key, string license, out string message)
        {
            if (ggnapc)
            {
                message = koirlz.kqgmhs(24329);
                return false;
            }

            message = null;

            if (string.IsNullOrWhiteSpace(license))
            {
                return false;
            }

            if (apvrqw)
            {
                return true;
            }

            bool isOk;
            try
            {
                // If hjvpsi fails without a message, one is built from the license, key.txeksy and
                // key.txekta.
                isOk = koireq.hjvpsi(license, key, out message);

                if (!isOk && string.IsNullOrEmpty(message))
                {
                    message = koirlz.kqgmhs(24390) + license + koirlz.kqgmhs(24447) + key.txeksy + koirlz.kqgmhs(24440) + key.txekta + koirlz.kqgmhs(23798);
                }

                if (isOk)
                {
                    isOk = koirjb.tyxuio(license, key);
                }

                if (!isOk)
                {
                    // Keys whose upper-cased txeksy starts with the koirlz prefix get no retry.
                    // Others are checked again recursively with a koireo built from the key, whose
                    // result and message replace the first ones.
                    if (!key.txeksy.ToUpperInvariant().StartsWith(koirlz.kqgmhs(23625)))
                    {
                        koireo trialKey = new koireo(key);
                        isOk = mwwlom(trialKey, license, out message);
                    }
                }

                // Stored even when false, but only a true value short-circuits later calls.
                apvrqw = isOk;
            }
            catch (Exception ex)
            {
                // Any exception counts as failure; the exception text goes into the message only
                // if none was set before the throw.
                isOk = false;
                if (string.IsNullOrWhiteSpace(message))
                {
                    message = koirlz.kqgmhs(24390) + license + koirlz.kqgmhs(24447) + key.txeksy + koirlz.kqgmhs(23639) + ex.Message + koirlz.kqgmhs(23675) + key.txekta + koirlz.kqgmhs(23798);
                }
            }

            return isOk;
        }

        /// <summary>
        /// Returns the first non-blank wxnynv result for the name as given or lower-cased. Failing
        /// both, it returns the result for the name with one character replaced, blank or not; the
        /// loop body runs once. Exceptions are logged and give null.
        /// </summary>
        public static string mwwlon(string license, Assembly assembly)
        {
            koirlu decryption = default;
            string result = default;

            try
            {
                decryption = new koirlu();
                while (true)
                {
                    result = decryption.wxnynv(license, assembly);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                    result = decryption.wxnynv(license.ToLowerInvariant(), assembly);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                    result = decryption.wxnynv(license.Replace((char)koirma.kqgmhv(41), (char)koirma.kqgmhv(24)), assembly);
                    break;
                }
                return result;
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(koirlz.kqgmhs(23884), ex, ConsoleColor.DarkRed);
            }
            return null;
        }

        /// <summary>
        /// True when a debugger is attached or the app domain name or command line matches fixed
        /// koirlz markers. Errors reading them are swallowed and give false.
        /// </summary>
        public static bool mwwloo()
        {
            if (ggnapc)
            {
                return false;
            }

            if (Debugger.IsAttached)
            {
                return true;
            }

            try
            {
                if (AppDomain.CurrentDomain.FriendlyName.EndsWith(koirlz.kqgmhs(23927), StringComparison.InvariantCulture)
                    || AppDomain.CurrentDomain.FriendlyName.fetnhw(koirlz.kqgmhs(23193), StringComparison.InvariantCulture)
                    || Environment.CommandLine.fetnhw(koirlz.kqgmhs(23193), StringComparison.InvariantCulture))
                {
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Throwing form of mwwlom: a blank license is replaced by mwwlor's lookup, and a failure
        /// raises LicensingException with mwwlom's message.
        /// </summary>
        public static void mwwlop(koirkf key, string license = null)
        {
            if (ggnapc)
            {
                throw new LicensingException(key);
            }

            if (string.IsNullOrWhiteSpace(license))
            {
                license = mwwlor(key);
            }

            if (!mwwlom(key, license, out var message))
            {
                throw new LicensingException(key, message);
            }
        }

        /// <summary>
        /// Reads dlfonz from a koirep built with a null key; blank input or any exception gives
        /// null.
        /// </summary>
        public static DateTime? mwwloq(string license)
        {
            if (string.IsNullOrWhiteSpace(license))
            {
                return null;
            }

            try
            {
                koirep decodedForExp = new koirep(license, null);
                return decodedForExp.dlfonz;
            }
            catch
            {
                DateTime? _ = default;
                return _;
            }
        }

        /// <summary>
        /// Lookup order is trimmed ggnapd, the cache, the name key.txeksy plus a suffix, then one
        /// fixed name, each passed to mwwlon. A found value is cached and written to ggnapd, which
        /// clears apvrqw.
        /// </summary>
        public static string mwwlor(koirkf key)
        {
            string text = (ggnapd ?? "").Trim();
            if (!string.IsNullOrWhiteSpace(text))
            {
                IronSoftware.Logger.Log(koirlz.kqgmhs(23227), ConsoleColor.DarkYellow);
                return text;
            }

            if (apvrqv.ContainsKey(key.txeksy))
            {
                return apvrqv[key.txeksy];
            }

            apvrqv.Add(key.txeksy, koirlz.kqgmhs(23248));

            string settingName = key.txeksy + koirlz.kqgmhs(23272);
            text = mwwlon(settingName, key.txeksw);
            if (!string.IsNullOrWhiteSpace(text))
            {
                apvrqv[key.txeksy] = text;
                ggnapd = text;
                IronSoftware.Logger.Log(koirlz.kqgmhs(23290), ConsoleColor.DarkYellow);
                return text;
            }

            settingName = koirlz.kqgmhs(23101);
            text = mwwlon(settingName, key.txeksw);
            if (!string.IsNullOrWhiteSpace(text))
            {
                apvrqv[key.txeksy] = text;
                ggnapd = text;
                IronSoftware.Logger.Log(koirlz.kqgmhs(23112), ConsoleColor.DarkYellow);
                return text;
            }

            return null;
        }

        /// <summary>
        /// Runs four tests and stops at the first failure. mwwlox and mwwloy get key.txeksx as the
        /// date and fixed koirlz messages.
        /// </summary>
        internal static bool mwwlos(string license, koirkf key, out string message)
        {
            if (!mwwlov(license, key, out message))
            {
                return false;
            }

            if (!mwwlow(license, key, out message))
            {
                return false;
            }

            if (!mwwlox(license, key.txeksx))
            {
                message = koirlz.kqgmhs(22732);
                return false;
            }

            if (!mwwloy(license, key.txeksx))
            {
                message = koirlz.kqgmhs(22752);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Same pattern on one koirep: oxdshg and oxdshi supply their own messages, and oxdshk and
        /// oxdshm get fixed ones.
        /// </summary>
        internal static bool mwwlot(string license, koirkf key, out string message)
        {
            koirep newLicense = new koirep(license, key);
            if (!newLicense.oxdshg(out message))
            {
                return false;
            }

            if (!newLicense.oxdshi(out message))
            {
                return false;
            }

            if (!newLicense.oxdshk())
            {
                message = koirlz.kqgmhs(22614);
                return false;
            }

            if (!newLicense.oxdshm())
            {
                message = koirlz.kqgmhs(22914);
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// On success, message holds oxdsie output from a fresh koirep rather than an error.
        /// </summary>
        internal static bool mwwlou(string license, koirkf key, out string message)
        {
            if (!mwwlot(license, key, out message))
            {
                return false;
            }

            koirep newLicense = new koirep(license, key);
            message = newLicense.oxdsie();
            return true;
        }

        internal static bool mwwlov(string license, koirkf key, out string message)
        {
            koirep newLicense = new koirep(license, key);
            if (!newLicense.oxdshf(out message))
            {
                return false;
            }

            message = null;
            return true;
        }

        internal static bool mwwlow(string license, koirkf key, out string message)
        {
            koirep newLicense = new koirep(license, key);
            if (!newLicense.oxdshh(out message))
            {
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Built with a null key, so no key data reaches koirep for this date test or mwwloy's.
        /// </summary>
        internal static bool mwwlox(string license, DateTime expiry)
        {
            koirep newLicense = new koirep(license, null);
            return newLicense.oxdshj(expiry);
        }

        internal static bool mwwloy(string license, DateTime expiry)
        {
            koirep newLicense = new koirep(license, null);
            return newLicense.oxdshl(expiry);
        }
    }
}
