/*
 * Decides whether a product may run by resolving a license key and passing it through a fixed
 * chain of checks, and exposes helpers that read key details and track a trial period. A key comes
 * from RuntimeLicense first, then from per-product and shared settings read by ReadSetting, and
 * GetKey caches what it finds per product. IsLicensed runs each check in order and stops at the
 * first failure with its reason; a full pass sets RuntimeKeyChecked, which lets the one-argument
 * overload skip the chain until RuntimeLicense gets a different value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseChecker
    {
        /// <summary>
        /// Per-product key cache keyed by product.rgpqmd; an empty string marks a product whose
        /// settings were already searched without finding a key.
        /// </summary>
        private static readonly Dictionary<string, string> _singleProductCache = new Dictionary<string, string>();
        /// <summary>
        /// Set only by a full pass of the three-argument IsLicensed and cleared when RuntimeLicense
        /// changes; it is not tied to a product.
        /// </summary>
        private static bool RuntimeKeyChecked = false;
        private static readonly object GeneratorLock = new object();
        private static string RuntimeKey = null;

        /// <summary>
        /// When set, every license check fails.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool ForceUnlicensed { get; set; } = false;

        /// <summary>
        /// When set will cause all library API calls to use this License Key
        /// </summary>
        public static string RuntimeLicense
        {
            get => RuntimeKey;
            // Assigning the same value again keeps the checked flag, so a passed check is not
            // repeated; any different value, including null, forces the next IsLicensed call to
            // run the whole chain.
            set
            {
                if (RuntimeKey != value)
                {
                    RuntimeKeyChecked = false;
                    RuntimeKey = value;
                }
            }
        }

        /// <summary>
        /// Check a license for the specified product
        /// </summary>
        public static bool IsLicensed(tvelgg product)
        {
            if (ForceUnlicensed)
                return false;

            // After any successful full check this returns true for every product, until
            // RuntimeLicense is given a different value.
            lock (GeneratorLock)
            {
                if (RuntimeKeyChecked)
                    return true;
            }
            return IsLicensed(product, GetKey(product), out _);
        }

        /// <summary>
        /// Check a license for the specified product
        /// </summary>
        public static bool IsLicensed(tvelgg product, string ironKey, out string reason)
        {
            // The checks run in a fixed order, and each one fills reason before returning false,
            // so the caller always gets the message of the first failing step.
            if (ForceUnlicensed)
            {
                reason = tvelic.vlqgvd(6822);
                return false;
            }
            // A null or empty key fails here before any decoding, so the later steps can assume a
            // non-empty key.
            if (IsKeyMissing(ironKey, product, out reason))
                return false;
            if (FailsProductCheck(product, out reason))
                return false;
            if (FailsKeyCheck(ironKey, product, out reason))
                return false;
            if (IsDevelopmentKeyOutsideDevelopment(ironKey, out reason))
                return false;
            if (FailsKeyValidation(ironKey, product, out reason))
                return false;
            if (FailsKeyProductCheck(ironKey, product, out reason))
                return false;
            if (FailsKeyVerification(ironKey, product, out reason))
                return false;
            // Only reached when every step has passed; the one-argument overload reads this flag
            // as its shortcut.
            RuntimeKeyChecked = true;
            return true;
        }

        /// <summary>
        /// Reads a setting by its name, its lower case name and its alternative spelling.
        /// </summary>
        public static string ReadSetting(string settingName, Assembly assembly)
        {
            // Tries three spellings in turn and returns the first one that is not blank; the third
            // result is returned even when it is blank, and any exception is logged and turns into
            // null.
            try
            {
                var reader = new tvelhx();
                string value = reader.jquyem(settingName, assembly);
                if (!string.IsNullOrWhiteSpace(value))
                    return value;
                value = reader.jquyem(settingName.ToLowerInvariant(), assembly);
                if (!string.IsNullOrWhiteSpace(value))
                    return value;
                // The alternative spelling swaps every occurrence of one character for another,
                // both produced by tvelid.vlqgvg.
                value = reader.jquyem(settingName.Replace((char)tvelid.vlqgvg(61), (char)tvelid.vlqgvg(44)), assembly);
                return value;
            }
            catch (Exception e)
            {
                IronSoftware.Logger.Log(tvelic.vlqgvd(5478), e, (ConsoleColor)tvelid.vlqgvg(7));
            }
            return null;
        }

        [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool IsDevelopmentEnvironment()
        {
            return DevelopmentEnvironmentDetected();
        }

        public static bool DevelopmentEnvironmentDetected()
        {
            // Forcing the unlicensed state also hides a development environment, so development
            // keys are refused as well.
            if (!ForceUnlicensed)
                return tvelfd.hschly();
            return false;
        }

        /// <summary>
        /// Throws a LicensingException when the product is not licensed.
        /// </summary>
        public static void EnsureLicensed(tvelgg product, string ironKey = null)
        {
            if (ForceUnlicensed)
                throw new LicensingException(product);

            // A null or whitespace argument falls back to GetKey, so the configured key is used; a
            // null reason becomes an empty exception message.
            string key = string.IsNullOrWhiteSpace(ironKey) ? GetKey(product) : ironKey;
            if (!IsLicensed(product, key, out string reason))
                throw new LicensingException(reason ?? "");
        }

        public static DateTime? GetExpiryDate(string ironKey)
        {
            // Blank keys and any failure while reading the key give null rather than an exception.
            if (string.IsNullOrWhiteSpace(ironKey))
                return null;
            try
            {
                return tvelfb.yxsdoc(ironKey);
            }
            catch
            {
                return null;
            }
        }

        public static string GetKey(tvelgg product)
        {
            // The runtime key wins over any setting; for example a RuntimeLicense of "  K1  " is
            // trimmed and "K1" is returned without touching the cache.
            string key = (RuntimeLicense ?? "").Trim();
            if (key != "")
            {
                IronSoftware.Logger.Log(tvelic.vlqgvd(5427), (ConsoleColor)tvelid.vlqgvg(4));
                return key;
            }
            // The empty entry added below means a second call for a product with no configured key
            // returns "" without reading the settings again, and IsKeyMissing treats that "" as a
            // missing key.
            if (_singleProductCache.ContainsKey(product.rgpqmd))
                return _singleProductCache[product.rgpqmd];
            _singleProductCache.Add(product.rgpqmd, "");

            // The first lookup uses a setting name built from the product name plus a fixed
            // suffix; the fallback lookup further down uses a single fixed name shared by all
            // products.
            string settingName = product.rgpqmd + tvelic.vlqgvd(5572);
            key = ReadSetting(settingName, product.rgpqmb);
            if (key != null && key != "")
            {
                _singleProductCache[product.rgpqmd] = key;
                // Storing the found key as RuntimeLicense changes its value, so RuntimeKeyChecked
                // is cleared and later calls take the runtime-key path at the top.
                RuntimeLicense = key;
                IronSoftware.Logger.Log(tvelic.vlqgvd(5576), (ConsoleColor)tvelid.vlqgvg(4));
                return key;
            }

            settingName = tvelic.vlqgvd(5522);
            key = ReadSetting(settingName, product.rgpqmb);
            if (key != null && key != "")
            {
                _singleProductCache[product.rgpqmd] = key;
                RuntimeLicense = key;
                IronSoftware.Logger.Log(tvelic.vlqgvd(5513), (ConsoleColor)tvelid.vlqgvg(4));
                return key;
            }
            return null;
        }

        /// <summary>
        /// Starts the trial period on first use and reports whether it has run out.
        /// </summary>
        public static bool IsTrialExpired(tvelgg product, int trialDays)
        {
            // Looks up a stored record by product name and the value of tveleu.xuefkv(); when none
            // exists, a new one is created with an expiry trialDays from now and saved, and the
            // trial counts as running.
            var record = tvelgb<tvelgz>.jhtiss(product.rgpqmd ?? "", tveleu.xuefkv());
            if (record == null)
            {
                record = new tvelgz();
                record.diufms = product.rgpqmd;
                record.ukkqqi = tveleu.xuefkv();
                record.ukkqqj = DateTime.UtcNow.AddDays(trialDays);
                record.jhtisu();
                return false;
            }
            // A record without an expiry date gets one starting now, so the trial period begins at
            // that point.
            if (!record.ukkqqj.HasValue)
            {
                record.ukkqqj = DateTime.UtcNow.AddDays(trialDays);
                record.jhtisu();
                return false;
            }
            DateTime expiry = record.ukkqqj.Value;
            // Only calendar dates are compared, so the time of day does not matter; an expiry 3
            // days ahead gives 3 and is not expired, while on the expiry date itself the
            // difference is 0 and the trial counts as expired.
            TimeSpan remaining = expiry.Date - DateTime.UtcNow.Date;
            return remaining.TotalDays <= 0;
        }

        public static string GetLicensee(string ironKey)
        {
            // Like GetExpiryDate, a blank key or any exception while reading it yields null.
            if (string.IsNullOrWhiteSpace(ironKey))
                return null;
            try
            {
                return tvelfb.yxsdnz(ironKey);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Runs format, product, edition and platform checks in that order; each one decodes the
        /// key again, and the edition and platform failures get fixed messages because those checks
        /// give no reason themselves.
        /// </summary>
        internal static bool ValidateKey(string ironKey, tvelgg product, out string reason)
        {
            if (!CheckKeyFormat(ironKey, product, out reason))
                return false;
            if (!CheckKeyProduct(ironKey, product, out reason))
                return false;
            if (!CheckKeyEdition(ironKey, product))
            {
                reason = tvelic.vlqgvd(5201);
                return false;
            }
            if (!CheckKeyPlatform(ironKey, product))
            {
                reason = tvelic.vlqgvd(5243);
                return false;
            }
            reason = null;
            return true;
        }

        internal static bool CheckKey(string ironKey, tvelgg product, out string reason)
        {
            // The key is decoded once here and the four decoder checks share it; the first two
            // give their own reason, and the last two get a fixed message wrapped by tvelev.hyvorr
            // for the product.
            var result = new tvelfb(ironKey, product);
            var decoder = new tvekvp(result);
            if (!decoder.nsofds(product, out reason))
                return false;
            if (!decoder.nsofdu(product, out reason))
                return false;
            if (!decoder.nsofdw())
            {
                string message = tvelic.vlqgvd(5133);
                reason = tvelev.hyvorr(product, message);
                return false;
            }
            if (!decoder.nsofdy())
            {
                string message = tvelic.vlqgvd(5343);
                reason = tvelev.hyvorr(product, message);
                return false;
            }
            reason = null;
            return true;
        }

        internal static bool IsKeyValid(string ironKey)
        {
            if (ironKey == null || ironKey == "")
                return false;
            // The product name is taken as the text before the first separator character, so a key
            // with no separator uses the whole key as the name.
            string productName = ironKey.Split((char)tvelid.vlqgvg(61))[0];
            tvelgg product = new tvelfa(productName);
            return CheckKey(ironKey, product, out _);
        }

        internal static tvelfg GetKeyResult(string ironKey, tvelgg product, out string reason)
        {
            // A failed check returns a result with epcixp false and the reason; on success the key
            // is decoded again to fill epcixq.
            if (!CheckKey(ironKey, product, out reason))
                return new tvelfg { epcixp = false, epcixo = reason };
            var decoded = new tvelfb(ironKey, product);
            return new tvelfg { epcixp = true, epcixq = decoded.yxsdod() };
        }

        internal static bool CheckKeyFormat(string ironKey, tvelgg product, out string reason)
        {
            var result = new tvelfb(ironKey, product);
            var decoder = new tvekvp(result);
            if (!decoder.nsofdr(product, out reason))
                return false;
            reason = null;
            return true;
        }

        internal static bool CheckKeyProduct(string ironKey, tvelgg product, out string reason)
        {
            var result = new tvelfb(ironKey, product);
            var decoder = new tvekvp(result);
            if (!decoder.nsofdt(product, out reason))
                return false;
            reason = null;
            return true;
        }

        internal static bool CheckKeyEdition(string ironKey, tvelgg product)
        {
            var result = new tvelfb(ironKey, product);
            var decoder = new tvekvp(result);
            return decoder.nsofdv(product.rgpqmc, product);
        }

        internal static bool CheckKeyPlatform(string ironKey, tvelgg product)
        {
            var result = new tvelfb(ironKey, product);
            var decoder = new tvekvp(result);
            return decoder.nsofdx(product.rgpqmc, product);
        }

        internal static void RegisterKey(string ironKey, tvelgg product)
        {
            tveleo.ivamuh(ironKey, product);
        }

        internal static void RegisterRuntimeKey(string ironKey, tvelgg product)
        {
            tveleo.ivamuh(ironKey, product);
        }

        private static bool IsKeyMissing(string ironKey, tvelgg product, out string reason)
        {
            if (ironKey == null || ironKey == "")
            {
                // Reason here comes from tvelev.hyvorq for the product, unlike the generic message
                // built by BuildUnlicensedMessage.
                reason = tvelev.hyvorq(product);
                return true;
            }
            reason = null;
            return false;
        }

        private static bool FailsProductCheck(tvelgg product, out string reason)
        {
            // The helper reports success, so its result is negated to fit the fails-means-true
            // style of the chain.
            return !tvelep.gdlcym(product, out reason);
        }

        private static bool FailsKeyProductCheck(string ironKey, tvelgg product, out string reason)
        {
            // Cleared before the try so the catch block can tell whether the helper already set a
            // reason before throwing.
            reason = null;
            try
            {
                if (!tvelep.gdlcyn(ironKey, product, out reason))
                {
                    // A failing check that gave no reason still yields a message naming the
                    // product.
                    if (string.IsNullOrEmpty(reason))
                        reason = BuildUnlicensedMessage(product, "");
                    return true;
                }
            }
            catch (LicensingException e)
            {
                if (string.IsNullOrEmpty(reason))
                    reason = BuildUnlicensedMessage(product, e.Message);
                return true;
            }
            return false;
        }

        private static bool IsDevelopmentKeyOutsideDevelopment(string ironKey, out string reason)
        {
            bool isDevelopment = DevelopmentEnvironmentDetected();
            // Development keys are refused only when no development environment is detected; any
            // other key passes this step.
            if (tvelfb.yxsdoa(ironKey) && !isDevelopment)
            {
                reason = tvelev.hyvorv(isDevelopment);
                return true;
            }
            reason = null;
            return false;
        }

        private static bool FailsKeyCheck(string ironKey, tvelgg product, out string reason)
        {
            // The helper's result is returned unchanged, true meaning this step has failed.
            return tveleq.abukgt(ironKey, product, out reason);
        }

        private static bool FailsKeyVerification(string ironKey, tvelgg product, out string reason)
        {
            reason = null;
            try
            {
                // Both helpers must pass; the second is not called when the first fails, and its
                // failure carries no reason of its own, so the generic message is used.
                if (!tvekvq.cncjnd(ironKey, product, out reason) || !tveldn.qapjkh(ironKey, product))
                {
                    if (string.IsNullOrEmpty(reason))
                        reason = BuildUnlicensedMessage(product, "");
                    return true;
                }
            }
            catch (LicensingException e)
            {
                if (string.IsNullOrEmpty(reason))
                    reason = BuildUnlicensedMessage(product, e.Message);
                return true;
            }
            return false;
        }

        private static bool FailsKeyValidation(string ironKey, tvelgg product, out string reason)
        {
            try
            {
                // Passing means returning without an exception; a LicensingException becomes the
                // failure and its message the reason, while other exceptions propagate.
                tvekxj.qdqqgm(ironKey, product);
            }
            catch (LicensingException e)
            {
                reason = e.Message;
                return true;
            }
            reason = null;
            return false;
        }

        private static string BuildUnlicensedMessage(tvelgg product, string detail = "")
        {
            // A blank detail gives an empty message; otherwise the detail is placed between two
            // fixed texts before tvelev.hyvorr adds the product.
            string message = string.IsNullOrWhiteSpace(detail) ? "" : tvelic.vlqgvd(5353) + detail + tvelic.vlqgvd(5267);
            return tvelev.hyvorr(product, message);
        }
    }
}
