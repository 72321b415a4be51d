/*
 * Decides whether a product is licensed and finds the license key it is checked against. A key is
 * resolved by rdybjg from the configured key, a per-product cache, or settings names read through
 * rdybjb, and is then validated by rdybja. rdybja runs its checks in a fixed order and records the
 * outcome in one static flag. While that flag is set, later calls return true without checking
 * again. Assigning a new key through lrexvl clears the flag. When lrexvk is set, checks report not
 * licensed and rdybje throws. The internal helpers run narrower validator checks against one key.
 */
using IronSoftware;
using IronSoftware.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace AlleNo.Extensions
{
    static class jpjcgm
    {
        /// <summary>
        /// Maps a product name (ubclho) to the key found for it. An empty string means the
        /// configuration lookup already ran and found nothing.
        /// </summary>
        static readonly Dictionary<string, string> licenseKeyCache = new Dictionary<string, string>();
        /// <summary>
        /// Set after a successful validation, and is not tied to any one product or key. Reads of
        /// it in rdybiz and rdybja happen under syncRoot.
        /// </summary>
        static bool isLicensed;
        static readonly object syncRoot = new object();
        static string configuredLicenseKey;
        static bool licensingDisabled;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool lrexvk
        {
            get
            {
                return licensingDisabled;
            }
            set
            {
                // When true, rdybiz, rdybja and rdybjd return false, and rdybje throws without
                // reading any key.
                licensingDisabled = value;
            }
        }
        public static string lrexvl
        {
            get
            {
                return configuredLicenseKey;
            }
            set
            {
                // Clears the cached success so that the next check validates the new key instead
                // of returning early.
                isLicensed = false;
                configuredLicenseKey = value;
            }
        }
        public static bool rdybiz(jpjchf product)
        {
            if (lrexvk is false)
            {
                lock (syncRoot)
                {
                    // This fast path lets repeated checks skip key resolution and validation once
                    // one of them has succeeded.
                    if (isLicensed)
                    {
                        return true;
                    }
                }
                // Resolves the key on every call until a check succeeds. The failure message is
                // discarded.
                return rdybja(product, rdybjg(product), out _);
            }
            return false;
        }
        public static bool rdybja(jpjchf product, string licenseKey, out string message)
        {
            message = null;
            if (lrexvk)
            {
                // Returning false here, without touching isLicensed, means that disabling checks
                // cannot make a product count as licensed.
                message = "IronSoftware.Licensing : License check disabled.";
                return false;
            }

            // The lock covers the whole validation sequence so that concurrent callers cannot
            // interleave writes to isLicensed. It is re-entrant, so the recursive call below can
            // take it again on the same thread.
            lock (syncRoot)
            {
                if (isLicensed)
                {
                    return true;
                }
                else if (string.IsNullOrWhiteSpace(licenseKey))
                {
                    // isLicensed is still false at this point, so the result and the flag agree.
                    message = "Offline check failed.";
                    return false;
                }
                else if (jpjcgr.hxnojl(licenseKey, out message))
                {
                    message = string.Format(message, product.ubclho, product.ubclhs);
                    return false;
                }
                try
                {
                    // Any LicensingException thrown here ends the check, and its text becomes the
                    // message.
                    jpjbzj.rlkgdr(licenseKey, product);
                }
                catch (LicensingException licensingException)
                {
                    message = licensingException.Message;
                    return false;
                }
                try
                {
                    // The validator's verdict and message are stored directly. Later steps may
                    // overwrite both.
                    isLicensed = jpjbxq.gqiuae(licenseKey, product, out message);
                    if (isLicensed is false)
                    {
                        if (string.IsNullOrEmpty(message))
                        {
                            // Used only when the validator reported failure without explaining
                            // why.
                            message = $" for PackageID:{licenseKey}, Product:{product.ubclho}, Version:{product.ubclhq}";
                        }
                    }
                    if (isLicensed)
                    {
                        // A key accepted by gqiuae must also pass kcmljw, or the flag goes back to
                        // false.
                        isLicensed = jpjcfn.kcmljw(licenseKey, product);
                    }
                    if (isLicensed is false)
                    {
                        // ToUpperInvariant makes the prefix test case-insensitive, so
                        // "ironcode.ai" is excluded too. Other products get one more attempt with
                        // the product wrapped in jpjcgw, and that attempt's result and message
                        // replace these.
                        if (product.ubclho.ToUpperInvariant().StartsWith("IRONCODE.AI") == false)
                        {
                            var data = new jpjcgw(product);
                            isLicensed = rdybja(data, licenseKey, out message);
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Any exception counts as unlicensed. Keeps the message from an earlier step
                    // if one was already set.
                    isLicensed = false;
                    if (string.IsNullOrWhiteSpace(message))
                    {
                        message = $" for PackageID:{licenseKey}, Product:{product.ubclho}, Error:{exception.Message}, VersionRequired:{product.ubclhq}";
                    }
                }
            }
            return isLicensed;
        }

        public static string rdybjb(string keyName, Assembly assembly)
        {
            try
            {
                jpjciz settingsReader = new jpjciz();
                string value = null;
                // Runs its body once. The break only ends the single pass.
                while (true)
                {
                    // Names are tried in order: exact, lower-case, then with '.' replaced by '_'.
                    // The last lookup's value is returned even when it is blank. For example,
                    // "AlleNo_LicenseKey" is tried as given, then as "alleno_licensekey".
                    value = settingsReader.pssxxi(keyName, assembly);
                    if (string.IsNullOrWhiteSpace(value) == false)
                    {
                        return value;
                    }
                    value = settingsReader.pssxxi(keyName.ToLowerInvariant(), assembly);
                    if (string.IsNullOrWhiteSpace(value) == false)
                    {
                        return value;
                    }
                    value = settingsReader.pssxxi(keyName.Replace('.', '_'), assembly);
                    break;
                }
                return value;
            }
            catch (Exception exception)
            {
                // A failing settings read is logged and turned into a null key instead of reaching
                // the caller.
                Logger.Log("Debug : [LicenseChecker] GetApiKey AssemblyException.", exception, ConsoleColor.DarkRed);
            }
            return null;
        }

        [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool rdybjc()
        {
            return rdybjd();
        }
        public static bool rdybjd()
        {
            if (lrexvk is false)
            {
                // Asks jpjcgz only while checks are enabled, and otherwise reports false.
                return jpjcgz.daeckw();
            }
            return false;
        }
        public static void rdybje(jpjchf product, string licenseKey = null)
        {
            if (lrexvk)
            {
                throw new LicensingException(product);
            }
            // An explicit non-blank key takes priority, and the key is resolved from configuration
            // only when none is given.
            string key = string.IsNullOrWhiteSpace(licenseKey) ? rdybjg(product) : licenseKey;
            if (rdybja(product, key, out string message) == false)
            {
                // Coalescing to "" ensures a message is always passed, even when rdybja produced
                // none.
                throw new LicensingException(product, message ?? "");
            }
        }
        public static DateTime? rdybjf(string licenseKey)
        {
            // Null or whitespace input never reaches the parser.
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return null;
            }
            DateTime? result;
            try
            {
                result = jpjcgy.dpuhel(licenseKey);
            }
            catch
            {
                DateTime? none;
                none = null;
                result = none;
            }
            return result;
        }

        public static string rdybjg(jpjchf product)
        {
            // Null is treated as empty, and surrounding spaces are removed. For example, " ABC "
            // is returned as "ABC".
            string key = (lrexvl ?? "").Trim();
            if (key != null && key != "")
            {
                Logger.Log("IronXxx.License.LicenseKey is empty.", ConsoleColor.DarkYellow);
                return key;
            }
            // Found keys and earlier misses both come from here. A product whose lookup failed
            // gets "" on later calls, and null only on the first.
            if (licenseKeyCache.ContainsKey(product.ubclho))
            {
                return licenseKeyCache[product.ubclho];
            }
            // The "" placeholder is written before the lookup runs. A product's settings are
            // therefore read once, even if the lookup fails.
            licenseKeyCache.Add(product.ubclho, "");
            // The product-specific name, for example "AlleNo_LicenseKey", is tried before the
            // generic "LicenseKey".
            string keyName = product.ubclho + "_LicenseKey";
            key = rdybjb(keyName, product.ubclhm);
            if (key != null && key != "")
            {
                licenseKeyCache[product.ubclho] = key;
                Logger.Log("A valid licensekey could not be configured through AppSettings or Environment Variables.", ConsoleColor.DarkYellow);
                // Setting lrexvl also clears isLicensed, and makes this key the configured key
                // checked first on later calls for any product.
                lrexvl = key;
                return key;
            }
            keyName = "LicenseKey";
            key = rdybjb(keyName, product.ubclhm);
            if (key != null && key != "")
            {
                licenseKeyCache[product.ubclho] = key;
                lrexvl = key;
                Logger.Log("License key was read from configuration.", ConsoleColor.DarkYellow);
                return key;
            }
            // The "" placeholder stays in the cache, so this miss is remembered.
            return null;
        }
        internal static bool rdybjh(string licenseKey, jpjchf product, out string message)
        {
            // Checks run in order, and the first failure decides the message: yjewjp, then yjewjr,
            // then expiry, then start date, both against ubclhn.
            if (rdybjl(licenseKey, product, out message) == false)
            {
                return false;
            }
            if (rdybjm(licenseKey, product, out message) == false)
            {
                return false;
            }
            if (rdybjn(licenseKey, product) == false)
            {
                message = "This license is expired.";
                return false;
            }
            if (rdybjo(licenseKey, product) == false)
            {
                message = "This license has not started yet.";
                return false;
            }
            message = null;
            return true;
        }
        internal static bool rdybji(string licenseKey, jpjchf product, out string message)
        {
            // Checks the key against the validator's limits in order: yjewjq, then yjewjs, then
            // the device id limit, then the device instance limit.
            jpjcgy license = new jpjcgy(licenseKey, product);
            jpjbxp validator = new jpjbxp(license);
            if (validator.yjewjq(out message) == false)
            {
                return false;
            }
            if (validator.yjewjs(out message) == false)
            {
                return false;
            }
            if (validator.yjewju() == false)
            {
                message = "This license has reached the device id limit.";
                return false;
            }
            if (validator.yjewjw() == false)
            {
                message = "This license has reached the device instance limit.";
                return false;
            }
            message = null;
            return true;
        }
        internal static bool rdybjj(string licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
            {
                return false;
            }
            // The product name is the text before the first '.', so "ABC.XYZ" gives "ABC". A key
            // without a dot is used whole.
            string productName = licenseKey.Split('.')[0];
            jpjchf product = new jpjcgx(productName);
            return rdybji(licenseKey, product, out _);
        }
        internal static bool rdybjk(string licenseKey, jpjchf product, out string message)
        {
            if (rdybji(licenseKey, product, out message) is false)
            {
                return false;
            }
            jpjcgy license = new jpjcgy(licenseKey, product);
            // On success, the message field carries license.dpuhem() data from a fresh jpjcgy
            // instance instead of an error.
            message = license.dpuhem();
            return true;
        }

        internal static bool rdybjl(string licenseKey, jpjchf product, out string message)
        {
            // Each of these single-check helpers builds its own license and validator, and they
            // share no state between calls.
            jpjcgy license = new jpjcgy(licenseKey, product);
            jpjbxp validator = new jpjbxp(license);
            if (validator.yjewjp(out message) == false)
            {
                return false;
            }
            message = null;
            return true;
        }

        internal static bool rdybjm(string licenseKey, jpjchf product, out string message)
        {
            jpjcgy license = new jpjcgy(licenseKey, product);
            jpjbxp validator = new jpjbxp(license);
            if (validator.yjewjr(out message) == false)
            {
                return false;
            }
            message = null;
            return true;
        }

        internal static bool rdybjn(string licenseKey, jpjchf product)
        {
            jpjcgy license = new jpjcgy(licenseKey, product);
            jpjbxp validator = new jpjbxp(license);
            // ubclhn is the value checked against the license's expiry.
            return validator.yjewjt(product.ubclhn);
        }

        internal static bool rdybjo(string licenseKey, jpjchf product)
        {
            jpjcgy license = new jpjcgy(licenseKey, product);
            jpjbxp validator = new jpjbxp(license);
            // Same inputs as rdybjn, but this asks yjewjv, which rdybjh treats as the license's
            // start-date check.
            return validator.yjewjv(product.ubclhn);
        }

        internal static void rdybjp(string licenseKey, jpjchf product)
        {
            // jficso is called only for keys that jpjcgy.dpuhej accepts. Other keys are silently
            // ignored.
            if (jpjcgy.dpuhej(licenseKey) is false)
            {
                return;
            }
            jpjcgo.jficso(licenseKey, product);
        }

        internal static void rdybjq(string licenseKey, jpjchf product)
        {
            // Same gate and call as rdybjp.
            if (jpjcgy.dpuhej(licenseKey) is false)
            {
                return;
            }
            jpjcgo.jficso(licenseKey, product);
        }
    }
}
