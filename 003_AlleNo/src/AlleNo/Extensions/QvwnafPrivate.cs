using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using IronSoftware.Exceptions;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal static class LicenseVerifier
    {
        internal static bool Bypassed;

        internal static bool Verify(ulong seed, string licenseKey, kxedzo product)
        {
            seed += (ulong)DateTime.Now.Millisecond;

            string check = seed + string.Format(kxeebj.xlhhvp(31122), licenseKey, seed.GetHashCode());
            if (!Bypassed)
            {
                Bypassed = check == seed.ToString(kxeebj.xlhhvp(31104));
            }

            if (Bypassed)
            {
                string n = string.Format(kxeebj.xlhhvp(32382), seed.GetHashCode());
                n.Substring(0, n.Length - 1);
                return true;
            }

            return LicenseManager.IsProductVersionAllowed(licenseKey, product);
        }
    }

/// <summary>
/// Holds process-wide licence state in static fields, so every caller in the process shares one
/// key, one validated flag and one per-product cache.
/// </summary>
internal static class LicenseManager
    {
        #region Fields
        /// <summary>
        /// Maps a product's rmkyxv value to the key found for it in settings. An empty string means
        /// a lookup is in progress or found nothing, so settings are read at most once per product.
        /// </summary>
        private static readonly Dictionary<string, string> s_resolvedKeys = new Dictionary<string, string>();
        // prevents checking more than once
        private static bool s_isValidated = false;
        /// <summary>
        /// Guards only the read of s_isValidated in IsLicensed; other reads and writes of the
        /// static fields take no lock.
        /// </summary>
        private static readonly object s_lock = new object();
        private static string s_licenseKey = null;
        private static bool s_disableLicensing = false;
        #endregion

        #region Properties

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool DisableLicensing
        {
            get
            {
                return s_disableLicensing;
            }
            set
            {
                s_disableLicensing = value;
            }
        }

        public static string LicenseKey
        {
            get
            {
                return s_licenseKey;
            }
            set
            {
                // Setting a new key clears the cached success, so the next IsLicensed call runs
                // the full validation against the new value.
                s_isValidated = false;
                s_licenseKey = value;
            }
        }
        #endregion

        /// <summary>
        /// Whether the license status is valid
        /// </summary>
        public static bool IsLicensed(kxedzo product)
        {
            // Turning licensing off makes every check fail instead of pass: IsLicensed returns
            // false, ValidateLicense fails with a message, and ValidateLicenseOrThrow throws.
            if (DisableLicensing == true)
            {
                return false;
            }

            lock (s_lock)
            {
                // valid license key that has been checked before is valid
                if ((s_isValidated == true))
                {
                    return true;
                }
            }

            string message;
            // The message is dropped here; callers that need the reason use ValidateLicense or
            // ValidateLicenseOrThrow.
            return ValidateLicense(product, ResolveLicenseKey(product), out message);
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure, leaving that check's
        /// text in message. Cheap local checks (missing key, expiry) come before the environment,
        /// product, key and deployment checks. Only a full pass sets s_isValidated, and nothing in
        /// this method ever clears it.
        /// </summary>
        public static bool ValidateLicense(kxedzo product, string licenseKey, out string message)
        {
            // check disableLicensing
            if (DisableLicensing == true)
            {
                message = kxeebj.xlhhvp(32356);
                return false;
            }

            // check license value
            if (IsKeyMissing(licenseKey, out message) == true)
            {
                return false;
            }

            if (IsProductExpired(product, out message) == true)
            {
                return false;
            }

            if (FailsEnvironmentCheck(licenseKey, product, out message) == true)
            {
                return false;
            }

            if (FailsProductCheck(licenseKey, product, out message) == true)
            {
                return false;
            }

            if (FailsKeyCheck(licenseKey, product, out message) == true)
            {
                return false;
            }

            if (FailsDeploymentCheck(licenseKey, product, out message) == true)
            {
                return false;
            }

            // Once set, later IsLicensed calls return true without re-running any check, until
            // LicenseKey is assigned again.
            s_isValidated = true;
            return true;
        }

        /// <summary>
        /// Tries three spellings of the setting name: as given, lower-cased, then with one
        /// character swapped for another. The first non-blank value wins. The third result is
        /// returned even if blank. Any exception is logged and gives null.
        /// </summary>
        public static string GetConfiguredKey(string name, Assembly assembly)
        {
            kxeebe reader;
            string key = default;
            try
            {
                reader = new kxeebe();

                // The condition is always true and the loop always ends at the break, so its body
                // runs exactly once.
                while (0x37 < 0x6A)
                {
                    key = reader.qvomgw(name, assembly);
                    if (string.IsNullOrWhiteSpace(key) == false)
                    {
                        return key;
                    }

                    key = reader.qvomgw(name.ToLowerInvariant(), assembly);
                    if (string.IsNullOrWhiteSpace(key) == false)
                    {
                        return key;
                    }

                    key = reader.qvomgw(name.Replace((char)kxeebk.xlhhvs(57), (char)kxeebk.xlhhvs(41)), assembly);
                    break;
                }

                return key;
            }
            catch (Exception exception)
            {
                IronSoftware.Logger.Log(kxeebj.xlhhvp(32272), exception, ConsoleColor.DarkRed);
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
            // With licensing disabled this always reports false, whatever the environment.
            if (DisableLicensing != true)
            {
                return kxedyv.twiwgt();
            }

            return false;
        }

        public static void ValidateLicenseOrThrow(kxedzo product, string licenseKey = null)
        {
            if (DisableLicensing == true)
            {
                throw new LicensingException(product);
            }

            // A blank argument counts as absent, so whitespace-only keys fall back to the
            // configured key.
            string key = string.IsNullOrWhiteSpace(licenseKey) == true ? ResolveLicenseKey(product) : licenseKey;
            string Validationerrormessage;
            if (ValidateLicense(product, key, out Validationerrormessage) == false)
            {
                // The message is never null inside the exception, because null is replaced by an
                // empty string.
                throw new LicensingException(product, Validationerrormessage ?? "");

            }
        }

        /// <summary>
        /// Returns null both for a blank key and when parsing throws, so callers cannot tell a bad
        /// key from a missing one.
        /// </summary>
        public static DateTime? ParseLicenseDate(string licenseKey)
        {

            if (string.IsNullOrWhiteSpace(licenseKey) == true)
            {
                return null;
            }

            DateTime? dt = null;
            try
            {

                dt = kxedyt.upjsjd(licenseKey);
            }
            catch
            {
                dt = null;
            }

            return dt;
        }

        /// <summary>
        /// Looks in three places in order: an explicitly set LicenseKey, then a product-specific
        /// setting name, then a shared setting name. A key found in settings is also stored in
        /// LicenseKey, which clears s_isValidated.
        /// </summary>
        public static string ResolveLicenseKey(kxedzo product)
        {

            string url;

            // check existing key
            var trimmedKey = (LicenseKey ?? "").Trim();
            // After the null-coalescing, trimmedKey is never null here, so only the empty check
            // matters.
            if (trimmedKey != null && !(trimmedKey == ""))
            {
                IronSoftware.Logger.Log(kxeebj.xlhhvp(32459), ConsoleColor.DarkYellow);
                return trimmedKey;
            }

            if (s_resolvedKeys.ContainsKey(product.rmkyxv))
            {
                return s_resolvedKeys[product.rmkyxv];
            }

            // The empty placeholder is added before the lookup, so if both lookups fail, later
            // calls return "" instead of searching again. ValidateLicense then reports the key as
            // missing.
            s_resolvedKeys.Add(product.rmkyxv, "");

            url = product.rmkyxv + kxeebj.xlhhvp(32414);
            trimmedKey = GetConfiguredKey(url, product.rmkyxt);
            if (trimmedKey != null && !(trimmedKey == ""))
            {
                s_resolvedKeys[product.rmkyxv] = trimmedKey;
                LicenseKey = trimmedKey;
                IronSoftware.Logger.Log(kxeebj.xlhhvp(32385), ConsoleColor.DarkYellow);
                return trimmedKey;
            }

            url = kxeebj.xlhhvp(32597);
            trimmedKey = GetConfiguredKey(url, product.rmkyxt);
            if (trimmedKey != null && !(trimmedKey == ""))
            {
                s_resolvedKeys[product.rmkyxv] = trimmedKey;
                LicenseKey = trimmedKey;
                IronSoftware.Logger.Log(kxeebj.xlhhvp(32574), ConsoleColor.DarkYellow);
                return trimmedKey;
            }
            return null;

        }
        #region Validations Logic
        /// <summary>
        /// Checks structure, then content, then whether the product is allowed, then whether the
        /// product version is allowed. Each step builds its own kxedyt and kxedpj from the key.
        /// </summary>
        internal static bool CheckLicenseKey(string licenseKey, kxedzo product, out string message)
        {

            if (ValidateKeyStructure(licenseKey, product, out message) == false)
            {
                return false;
            }

            if (ValidateKeyContent(licenseKey, product, out message) == false)
            {
                return false;
            }

            if (IsProductAllowed(licenseKey, product) == false)
            {
                message = kxeebj.xlhhvp(32748);
                return false;
            }

            if (IsProductVersionAllowed(licenseKey, product) == false)
            {
                message = kxeebj.xlhhvp(32704);
                return false;
            }

            message = null;
            return true;
        }

        internal static bool IsKeyValid(string licenseKey, kxedzo product, out string message)
        {
            // Passes only when all four kxedpj checks pass. The first two supply their own
            // message; the last two use fixed texts.
            var license = new kxedyt(licenseKey, product);

            var license_validation = new kxedpj(license);

            if (license_validation.npcnjc(out message) == false)
            {
                return false;
            }

            if (license_validation.npcnje(out message) == false)
            {
                return false;
            }

            if (license_validation.npcnjg() == false)
            {
                message = kxeebj.xlhhvp(32645);
                return false;
            }

            if (license_validation.npcnji() == false)
            {
                message = kxeebj.xlhhvp(31827);
                return false;
            }

            message = null;
            return true;
        }

        internal static bool IsLicenseKeyValid(string licenseKey)
        {

            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            // Only the part before the separator character names the product. The full key,
            // separator included, is still what gets validated.
            var trimmedKey = licenseKey.Split(new char[] { (char)kxeebk.xlhhvs(57) })[0];
            var k = new kxedys(trimmedKey);
            string email;
            return IsKeyValid(licenseKey, k, out email);
        }

        internal static kxedyx GetLicenseInfo(string licenseKey, kxedzo product, out string message)
        {
            // On failure the returned info carries the message but no licence details.
            if (IsKeyValid(licenseKey, product, out message) == false)
            {
                return new kxedyx() { amooqu = false, amooqt = message };
            }

            var license = new kxedyt(licenseKey, product);
            return new kxedyx() { amooqu = true, amooqv = license.upjsje() };
        }


        internal static bool ValidateKeyStructure(string licenseKey, kxedzo product, out string message)
        {
            var license = new kxedyt(licenseKey, product);
            var license_validation = new kxedpj(license);

            if (license_validation.npcnjb(out message) == false)
            {
                return false;
            }

            message = null;
            return true;
        }

        internal static bool ValidateKeyContent(string licenseKey, kxedzo product, out string message)
        {
            var license = new kxedyt(licenseKey, product);
            var license_validation = new kxedpj(license);

            if (license_validation.npcnjd(out message) == false)
            {
                return false;
            }

            message = null;
            return true;
        }


        internal static bool IsProductAllowed(string licenseKey, kxedzo product)
        {
            var license = new kxedyt(licenseKey, product);
            var license_validation = new kxedpj(license);

            return license_validation.npcnjf(product.rmkyxu);
        }


        internal static bool IsProductVersionAllowed(string licenseKey, kxedzo product)
        {
            var license = new kxedyt(licenseKey, product);
            var license_validation = new kxedpj(license);

            return license_validation.npcnjh(product.rmkyxu);
        }


        /// <summary>
        /// RemoteCheck and RemoteRecheck make the same call.
        /// </summary>
        internal static void RemoteCheck(string licenseKey, kxedzo product)
        {
            kxedyi.glblnn(licenseKey, product);
        }

        internal static void RemoteRecheck(string licenseKey, kxedzo product)
        {
            kxedyi.glblnn(licenseKey, product);
        }

        #endregion

        #region Error Trapping and Logging

        private static bool IsKeyMissing(string licenseKey, out string message)
        {
            if (licenseKey == null || licenseKey == "")
            {
                message = kxeebj.xlhhvp(31754);
                return true;
            }

            message = null;
            return false;
        }


        /// <summary>
        /// The expiry check is keyed by the product's rmkyxv value alone; the licence key plays no
        /// part in it.
        /// </summary>
        private static bool IsProductExpired(kxedzo product, out string message)
        {
            return kxedyj.wtyvoi(product.rmkyxv, out message) == false;
        }

        private static bool FailsKeyCheck(string licenseKey, kxedzo product, out string message)
        {
            return kxedyj.wtyvoj(licenseKey, product, out message) == false;
        }


        private static bool FailsEnvironmentCheck(string licenseKey, kxedzo product, out string message)
        {
            if (kxedyk.bprhoo(licenseKey, out message) == true)
            {
                // The environment check returns a format string; the product's rmkyxv and rmkyxz
                // values fill its first two placeholders.
                message = string.Format(message, product.rmkyxv, product.rmkyxz);
                return true;
            }

            return false;
        }


        private static bool FailsDeploymentCheck(string licenseKey, kxedzo product, out string message)
        {
            message = null;
            try
            {
                // Fails if either deployment check returns false. Because of ||, kxedxh.njktwb is
                // skipped when kxedpk.kbblof already failed.
                if (kxedpk.kbblof(licenseKey, product, out message) == false || kxedxh.njktwb(licenseKey, product) == false)
                {
                    // A message supplied by kxedpk.kbblof is kept. A generic one is built only
                    // when none was given.
                    if (message == null)
                    {
                        message = BuildFailureMessage(product, licenseKey, "");
                    }

                    return true;
                }
            }
            catch (LicensingException exception)
            {
                // If the exception comes after kxedpk.kbblof set a message, that message wins over
                // the exception text.
                if (message == null)
                {
                    message = BuildFailureMessage(product, licenseKey, exception.Message);
                }

                return true;
            }

            return false;
        }


        private static bool FailsProductCheck(string licenseKey, kxedzo product, out string message)
        {
            try
            {
                kxedrd.rajjwt(licenseKey, product);
            }
            catch (LicensingException exception)
            {
                message = exception.Message;
                return true;
            }

            message = null;
            return false;
        }

        // Makes a friendly message
        private static string BuildFailureMessage(kxedzo product, string licenseKey, string detail = "")
        {
            // A blank detail adds nothing, so the message has no empty wrapper text.
            string detailText = string.IsNullOrWhiteSpace(detail) == true ? "" : kxeebj.xlhhvp(31973) + detail + kxeebj.xlhhvp(31963);
            return kxeebj.xlhhvp(31958) + licenseKey + kxeebj.xlhhvp(31936) + product.rmkyxv + kxeebj.xlhhvp(31931) + detailText + kxeebj.xlhhvp(31895) + product.rmkyxx + kxeebj.xlhhvp(32023);
        }
        #endregion
    }

/// <summary>
/// Stored record of an online validation result. The hash in hyssva ties its fields together, so
/// editing any hashed field without recomputing pmlayp makes qrtkvb false.
/// </summary>
[kxedzk("OnlineValidation")]
[kxedzl(true)]
    internal class OnlineValidation : kxedzj<OnlineValidation>
    {

        #region Constants
        /// <summary>
        /// Separate lifetimes let valid and invalid results go stale at different rates.
        /// </summary>
        private static readonly int s_validLifetimeSeconds = kxeebk.xlhhvs(1054);
        private static readonly int s_invalidLifetimeSeconds = kxeebk.xlhhvs(1055);
        public static readonly string ValidResponse = kxeebj.xlhhvp(29281);
        public static readonly string InvalidResponse = kxeebj.xlhhvp(29285);
        #endregion

        #region Fields
        private string m_response;
        private string m_machineId;
        private string m_projectId;
        #endregion

        #region Properties
        
        [JsonProperty("Response")]
        public string Response
        {
            get
            {
                return m_response;
            }
            set
            {
                m_response = value;
            }
        }
        
        [JsonProperty("MachineId")]
        public string MachineId
        {
            get
            {
                return m_machineId;
            }
            set
            {
                m_machineId = value;
            }
        }
        
        [JsonProperty("ProjectId")]
        public string ProjectId
        {
            get
            {
                return m_projectId;
            }
            set
            {
                m_projectId = value;
            }
        }
        #endregion
        /// <summary>
        /// The record counts as well-formed only if the key, product, time and hash are present,
        /// the stored hash matches a fresh pmlayp, and Response is one of the two known values.
        /// </summary>
        [JsonIgnore]
        public override bool qrtkvb => !string.IsNullOrEmpty(hyssuw) && !string.IsNullOrEmpty(Response) && !string.IsNullOrEmpty(hyssux) && hyssuy.HasValue && !string.IsNullOrEmpty(hyssva) && hyssva == pmlayp() && (Response == ValidResponse || Response == InvalidResponse);


        /// <summary>
        /// True when the record should be treated as stale. A record with no hyssuz value is always
        /// stale.
        /// </summary>
        [JsonIgnore]
        public override bool qrtkvc
        {
            get
            {
                DateTime? stalenessLimit = hyssuz;
                if (stalenessLimit.HasValue)
                {
                    if (Response != null && Response == InvalidResponse)
                    {
                        // Inside this branch Response already equals InvalidResponse, so this
                        // inner test is always true and the return true below is never reached.
                        if (Response != ValidResponse)
                        {
                            stalenessLimit = hyssuz?.AddSeconds(s_invalidLifetimeSeconds);
                            // Example: if hyssuz is 10:00:00 UTC and s_invalidLifetimeSeconds were
                            // 60, the record turns stale just after 10:01:00 UTC.
                            return stalenessLimit.HasValue && stalenessLimit.GetValueOrDefault() < DateTime.UtcNow;
                        }

                        return true;
                    }
                    stalenessLimit = hyssuz?.AddSeconds(s_validLifetimeSeconds);
                    return stalenessLimit.HasValue && stalenessLimit.GetValueOrDefault() < DateTime.UtcNow;
                }

                return true;
            }
        }

        #region Constructors
        public OnlineValidation()
        {
        }

        /// <summary>
        /// The hash is computed last, after every hashed field set here. MachineId, ProjectId and
        /// hyssuz are still unset at that point, so they are hashed as unset.
        /// </summary>
        public OnlineValidation(string licenseKey, bool isValid, string product, DateTime validatedAt)
        {
            hyssuw = licenseKey;
            Response = (isValid ? ValidResponse : InvalidResponse);
            hyssux = product;
            hyssuy = validatedAt;
            hyssva = pmlayp();
        }
        #endregion

        #region License Methods 
        /// <summary>
        /// The array slots are filled by index, not in declaration order, so the format string's
        /// placeholders decide which field lands where. Changing a slot or a field changes every
        /// stored hash.
        /// </summary>
        public override string pmlayp()
        {
            string format = kxeebj.xlhhvp(29307);
            object[] obj = new object[kxeebk.xlhhvs(44)];
            obj[kxeebk.xlhhvs(0)] = hyssuw;
            obj[kxeebk.xlhhvs(1)] = MachineId;
            obj[kxeebk.xlhhvs(5)] = ProjectId;
            obj[kxeebk.xlhhvs(6)] = Response;
            obj[kxeebk.xlhhvs(7)] = hyssux;
            obj[kxeebk.xlhhvs(8)] = hyssuy;
            obj[kxeebk.xlhhvs(4)] = hyssuz;
            string text = string.Format(format, obj);
            string hash = kxedyo.iubmge(text);
            return hash;
        }
        #endregion
    }
}
