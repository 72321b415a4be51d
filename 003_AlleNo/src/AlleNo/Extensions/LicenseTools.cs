using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Provides centralized management of licensing for the current assembly.
    /// </summary>
    internal static class LicenseTools
    {
        /// <summary>
        /// Caches the license key found for each product name.
        /// </summary>
        private static readonly Dictionary<string, string> commansIDs = new Dictionary<string, string>();

        /// <summary>
        /// Indicates whether a license key has already been validated successfully.
        /// </summary>
        private static bool _licensed = false;

        /// <summary>
        /// The assigned key; GetLicenseKey also stores a looked-up key here, so the lookup runs
        /// once per assignment.
        /// </summary>
        private static string? _licenseKey = null;


        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool DevelopmentMode { get; set; } = false;


        /// <summary>
        /// Gets or sets the current IronXL license key.
        /// </summary>
        /// <remarks>Setting a key clears the cached validation result.</remarks>
        public static string? IronXLLicenseKey
        {
            get { return _licenseKey; }
            set
            {
                // Any new key, including null, drops the cached success so the next check
                // validates from scratch.
                _licensed = false;
                _licenseKey = value;
            }
        }


        /// <summary>
        /// Determines whether the currently associated application is licensed with the specified command router.
        /// </summary>
        /// <remarks>This method evaluates licensing status without returning detailed validation messages.
        /// For scenarios where validation details are required, use the overload that provides an output message
        /// parameter.</remarks>
        /// <param name="router">The command router to use when checking license status. Must be a valid <see cref="CommandRouter"/> instance.</param>
        /// <returns>true if the application is licensed for the specified command router; otherwise, false.</returns>
        public static bool IsLicensed(CommandRouter router)
        {
            string? _;
            return IsLicensed(router, GetLicenseKey(router), out _);
        }


        /// <summary>
        /// Determines whether the specified license key grants access for the given command router.
        /// </summary>
        /// <remarks>If the method returns <see langword="false"/>, the <paramref name="message"/> output
        /// parameter provides details about the reason for denial.</remarks>
        /// <param name="router">The command router instance to validate licensing for.</param>
        /// <param name="LicenseKey">The license key to evaluate. If null, empty, or whitespace, the method returns an error message in <paramref name="message"/>.</param>
        /// <param name="message">When the method returns, contains a message describing the result of the license validation or the reason for failure.</param>
        /// <returns>true if the license key is valid and grants access for the specified command router; otherwise, false.</returns>
        public static bool IsLicensed(CommandRouter router, string? LicenseKey, out string? message)
        {
            message = null;

            // Development mode takes precedence over everything else, including an earlier
            // successful validation, and always reports unlicensed.
            if (DevelopmentMode)
            {
                message = LanguageTools.FatalDevelopment;
                return false;
            }
            else if (_licensed)
            {
                return true;
            }
            else if (string.IsNullOrWhiteSpace(LicenseKey))
            {
                message = LanguageTools.IntegrationMissingProductKey;
                return false;
            }
            else if (TokenValidation.EnsureProductKeyFormat(LicenseKey, out message))
            {
                message = string.Format(message, router.ProductName, router.ProductUrl);
                return false;
            }
            else
            {
                try
                {
                    // A LicensingException here ends the check with its message; any other
                    // exception escapes this method, since this call is outside the catch below.
                    TokenValidation.EnsureProductSubscriptionKey(LicenseKey, router);
                }
                catch (LicensingException ex)
                {
                    message = ex.Message;
                    return false;
                }

                bool licensed;

                try
                {
                    licensed = TokenValidation.ValidateLicenseKey(LicenseKey, router, out message);

                    if (licensed is false)
                    {
                        // error message
                        if (string.IsNullOrEmpty(message))
                        {
                            message = $"The license for {LicenseKey} {router.ProductName} has expired, please renew. ({router.PackageName})";
                        }
                    }

                    // The subscription check runs only after the key itself validates, and its
                    // result replaces the earlier one.
                    if (licensed)
                    {
                        licensed = SubscriptionValidation.ValidateSubscription(LicenseKey, router);
                    }

                    // Products whose name starts with IRONXL, compared case-insensitively, get no
                    // second attempt; other products retry through a LicensingAPI router, and that
                    // recursive result and message replace the ones above.
                    if (licensed is false && router.ProductName.ToUpperInvariant().StartsWith("IRONXL") is false)
                    {
                        LicensingAPI licensingAPI = new LicensingAPI(router);
                        licensed = IsLicensed(licensingAPI, LicenseKey, out message);
                    }

                    // Only this path updates the cache; failures store false, so an earlier
                    // success is not kept after a failed recheck.
                    _licensed = licensed;
                }
                catch (Exception exception)
                {
                    // Any exception from the steps above means unlicensed; a message already set
                    // by validation is kept in preference to the exception text.
                    licensed = false;

                    if (string.IsNullOrWhiteSpace(message))
                        message = $"The license for {LicenseKey} {router.ProductName} is not valid: {exception.Message} Please visit <a href='https://www.product.example'>product.example</a> ({router.PackageName})";
                }

                return licensed;
            }
        }


        /// <summary>
        /// Looks up a license key for the specified package item, also trying its lower-case and separator variants.
        /// </summary>
        /// <param name="packageItemName">The name of the package item that holds the license key.</param>
        /// <param name="assembly">The assembly the license key is requested for.</param>
        /// <returns>The license key that was found, or <see langword="null"/> if the lookup failed.</returns>
        public static string? DownloadLicenseKey(string packageItemName, Assembly assembly)
        {
            try
            {
                // Three spellings are tried in order: as given, lower-case, then with '.' replaced
                // by '/'; the first non-blank result wins and the last lookup is returned as is.
                NugetApi nugetApi = new NugetApi();
                string? licenseKey = nugetApi.DownloadLicense(packageItemName, assembly);

                if (!string.IsNullOrWhiteSpace(licenseKey))
                    return licenseKey;

                licenseKey = nugetApi.DownloadLicense(packageItemName.ToLowerInvariant(), assembly);

                if (!string.IsNullOrWhiteSpace(licenseKey))
                    return licenseKey;

                return nugetApi.DownloadLicense(packageItemName.Replace('.', '/'), assembly);
            }
            catch (Exception exception)
            {
                // Lookup failures are logged rather than thrown, so callers only ever see null.
                IronSoftware.Logger.Log(LanguageTools.IntegrationLicenseLookupFailed, exception, ConsoleColor.DarkRed);
            }

            return null;
        }


        /// <summary>
        /// Retrieves the license key for the specified command router, returning the assigned or a cached key if
        /// available, or looking up and storing a new one if not.
        /// </summary>
        /// <param name="router">The command router instance for which to obtain the license key. Cannot be null.</param>
        /// <returns>The license key associated with the specified command router, or <see langword="null"/> if no key is
        /// available.</returns>
        public static string? GetLicenseKey(CommandRouter router)
        {
            // The assigned key, trimmed, always wins over the cache and lookups; a blank or
            // whitespace key counts as unassigned.
            string? message = (IronXLLicenseKey ?? "").Trim();

            if (message is not null && message != "")
            {
                IronSoftware.Logger.Log(LanguageTools.IntegrationProductKeyAssigned, ConsoleColor.DarkYellow);
                return message;
            }

            // A cached empty string means a lookup for this product already ran and found nothing;
            // it is returned as is, so lookups are not repeated.
            if (commansIDs.ContainsKey(router.ProductName))
            {
                return commansIDs[router.ProductName];
            }
            // The placeholder goes in before the lookups, so even a failed or throwing lookup is
            // never retried for this product.
            commansIDs.Add(router.ProductName, "");

            // The product-specific item, "<ProductName>/<PackageItemName>", is tried first, then
            // the default item.
            message = $"{router.ProductName}/{NugetApi.PackageItemName}";
            string? licenseKey = DownloadLicenseKey(message, router.Assembly);

            if (licenseKey is not null && licenseKey != "")
            {
                commansIDs[router.ProductName] = licenseKey;
                // Assigning through the property also clears the cached validation result.
                IronXLLicenseKey = licenseKey;
                IronSoftware.Logger.Log(LanguageTools.IntegrationCachedProductKey, ConsoleColor.DarkYellow);
                return licenseKey;
            }

            message = NugetApi.DefaultPackageItemName;
            licenseKey = DownloadLicenseKey(message, router.Assembly);

            if (licenseKey is not null && licenseKey != "")
            {
                commansIDs[router.ProductName] = licenseKey;
                IronXLLicenseKey = licenseKey;
                IronSoftware.Logger.Log(LanguageTools.IntegrationFoundUserLicense, ConsoleColor.DarkYellow);
                return licenseKey;
            }

            return null;
        }


        [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool DevelopmentDetected()
        {
            return DevelopmentEnvironmentDetected();
        }


        public static bool DevelopmentEnvironmentDetected()
        {
            // Development mode reports no development environment, so the environment check runs
            // only outside that mode.
            return DevelopmentMode
                ? false
                : TokenValidation.IsDevelopmentEnvironment();
        }


        /// <summary>
        /// Validates the license for the specified command router and optionally applies the provided command key.
        /// </summary>
        /// <remarks>If the license is invalid, an exception is thrown with appropriate error details. This method
        /// should be called to ensure that command operations are performed only with a valid license.</remarks>
        /// <param name="router">The command router instance for which the license is being validated. Cannot be null.</param>
        /// <param name="commandKey">An optional command key to associate with the license validation. Can be null if no key is required.</param>
        /// <exception cref="LicensingException">Thrown if the license is invalid. The exception contains details about the licensing error.</exception>
        public static void HasLicenseOrThrow(CommandRouter router, string? commandKey = null)
        {
            // Development mode always throws, whatever key is supplied.
            if (DevelopmentMode)
                throw new LicensingException(router);

            // A non-blank command key is validated instead of the assigned or looked-up key; it is
            // not stored.
            string? licenseKey = string.IsNullOrWhiteSpace(commandKey)
                ? GetLicenseKey(router)
                : commandKey!;

            // The message from IsLicensed can be null, for example when a cached success is not
            // the reason for failure; it is passed to the exception as is.
            if (!IsLicensed(router, licenseKey, out string? message))
                throw new LicensingException(router, message);
        }


        /// <summary>
        /// Gets the license expiration date associated with the specified license key.
        /// </summary>
        /// <param name="cliName">The license key from which to retrieve the expiration date.</param>
        /// <returns>A <see cref="DateTime"/> value representing the expiration date of the license, or <see langword="null"/>
        /// if the license does not have an expiration date or the license information is unavailable.</returns>
        public static DateTime? GetLicenseExpiry(string cliName)
        {
            // Blank input returns null without a lookup, and any exception from the lookup is
            // turned into null as well.
            if (string.IsNullOrWhiteSpace(cliName))
                return null;

            try
            {
                return SubscriptionValidation.GetSubscriptionValidityDate(cliName);
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Validates the format, signature, product and version coverage of a license key.
        /// </summary>
        internal static bool ValidateLicense(string licenseKey, CommandRouter router, out string? message)
        {
            // The checks run in order from format to signature, product and version, and the first
            // failure supplies the message.
            if (!CheckKeyFormat(licenseKey, router, out message))
                return false;

            if (!CheckKeySignature(licenseKey, router, out message))
                return false;

            // Product and version failures have no message from their checks, so fixed texts are
            // used.
            if (!IsProductAllowed(licenseKey, router))
            {
                message = LanguageTools.LicenseProductNotCovered;
                return false;
            }

            if (!IsVersionAllowed(licenseKey, router))
            {
                message = LanguageTools.LicenseVersionNotCovered;
                return false;
            }

            // Success is signalled by a null message.
            message = null;
            return true;
        }


        /// <summary>
        /// Validates the structure of a license key for the specified command router.
        /// </summary>
        internal static bool ValidateLicenseKeyStructure(string licenseKey, CommandRouter router, out string? message)
        {
            // Same order as ValidateLicense, but all four checks run on one checker and use its
            // own product and version coverage rather than the router's product IDs.
            SubscriptionValidation subscription = new SubscriptionValidation(licenseKey, router);
            LicenseKeyChecker checker = new LicenseKeyChecker(subscription);

            if (!checker.CheckStructure(out message))
                return false;

            if (!checker.CheckStructureSignature(out message))
                return false;

            if (!checker.CoversProduct())
            {
                message = LanguageTools.LicenseKeyProductNotCovered;
                return false;
            }

            if (!checker.CoversVersion())
            {
                message = LanguageTools.LicenseKeyVersionNotCovered;
                return false;
            }

            message = null;
            return true;
        }


        /// <summary>
        /// Validates the structure of a license key, taking the product name from the key itself.
        /// </summary>
        internal static bool ValidateLicenseKeyStructure(string? licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
                return false;

            // The product name is the text before the first '.'; a key without '.' is used whole
            // as the product name.
            string productName = licenseKey.Split(new[] { '.' })[0];
            CommandRouter router = new ProductCommandRouter(productName);

            return ValidateLicenseKeyStructure(licenseKey, router, out _);
        }


        /// <summary>
        /// Validates the structure of a license key and returns its description.
        /// </summary>
        internal static bool TryGetLicenseDescription(string licenseKey, CommandRouter router, out string? message)
        {
            // The description is read from a new SubscriptionValidation only after the structure
            // checks pass; on failure the message holds the reason instead.
            if (!ValidateLicenseKeyStructure(licenseKey, router, out message))
                return false;

            SubscriptionValidation subscription = new SubscriptionValidation(licenseKey, router);
            message = subscription.GetLicenseDescription();

            return true;
        }


        /// <summary>
        /// Clears the message on success, so callers can rely on a null message meaning the format
        /// was accepted.
        /// </summary>
        internal static bool CheckKeyFormat(string licenseKey, CommandRouter router, out string? message)
        {
            SubscriptionValidation subscription = new SubscriptionValidation(licenseKey, router);
            LicenseKeyChecker checker = new LicenseKeyChecker(subscription);

            if (!checker.CheckFormat(out message))
                return false;

            message = null;
            return true;
        }


        internal static bool CheckKeySignature(string licenseKey, CommandRouter router, out string? message)
        {
            SubscriptionValidation subscription = new SubscriptionValidation(licenseKey, router);
            LicenseKeyChecker checker = new LicenseKeyChecker(subscription);

            if (!checker.CheckSignature(out message))
                return false;

            message = null;
            return true;
        }


        /// <summary>
        /// Coverage is checked against the router's product IDs.
        /// </summary>
        internal static bool IsProductAllowed(string? licenseKey, CommandRouter router)
        {
            SubscriptionValidation subscription = new SubscriptionValidation(licenseKey, router);
            LicenseKeyChecker checker = new LicenseKeyChecker(subscription);

            return checker.CoversProduct(router.ProductIds);
        }


        internal static bool IsVersionAllowed(string? licenseKey, CommandRouter router)
        {
            SubscriptionValidation subscription = new SubscriptionValidation(licenseKey, router);
            LicenseKeyChecker checker = new LicenseKeyChecker(subscription);

            return checker.CoversVersion(router.ProductIds);
        }


        /// <summary>
        /// Keys that are not subscription keys, null included, are ignored without an error.
        /// </summary>
        internal static void ApplyLicenseKey(string? licenseKey, CommandRouter router)
        {
            if (!SubscriptionValidation.IsSubscriptionKey(licenseKey))
                return;

            LicenseRegistry.Register(licenseKey, router);
        }


        /// <summary>
        /// Same handling as ApplyLicenseKey: only subscription keys are registered.
        /// </summary>
        internal static void ApplyCommandKey(string? licenseKey, CommandRouter router)
        {
            if (!SubscriptionValidation.IsSubscriptionKey(licenseKey))
                return;

            LicenseRegistry.Register(licenseKey, router);
        }
    }
}
