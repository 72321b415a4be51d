/*
 * Turns licensing outcomes and message keys into user-facing text. One method maps each licensing
 * status to a fixed sentence. The other picks a format template by key and fills it with
 * arguments, so a status sentence can be passed into the "Reason" slot of the "ClrLicense"
 * template.
 */
namespace AlleNo.Extensions {
    internal static class LicenseMessages {
        /// <summary>
        /// Valid and any unlisted status both yield an empty string, so an empty result only means
        /// there is no failure text.
        /// </summary>
        public static string GetStatusMessage(Babel.Licensing.LicenseStatus status) => status switch {
            Babel.Licensing.LicenseStatus.InternalError => "An internal error occurred",
            Babel.Licensing.LicenseStatus.TimeRollback => "System time has been altered",
            Babel.Licensing.LicenseStatus.LicenseExpired => "License has expired",
            Babel.Licensing.LicenseStatus.BadLicenseFormat => "License key format is invalid",
            Babel.Licensing.LicenseStatus.AssemblyNotLicensed => "Product is not licensed",
            Babel.Licensing.LicenseStatus.AssemblyNotSigned => "Product has been modified",
            Babel.Licensing.LicenseStatus.NoSignature => "Not signed by a known certificate authority",
            Babel.Licensing.LicenseStatus.NoPublicKey => "Signature lacks a known public key",
            Babel.Licensing.LicenseStatus.InvalidSignature => "Signature is invalid",
            Babel.Licensing.LicenseStatus.BadRestrictionFormat => "Restriction format is invalid",
            Babel.Licensing.LicenseStatus.InvalidRestriction => "Restriction not met",
            Babel.Licensing.LicenseStatus.RestrictionExpired => "Time-based license has expired",
            Babel.Licensing.LicenseStatus.ComponentNotLicensed => "Product component is not licensed",
            Babel.Licensing.LicenseStatus.MultipleLicenseValidationErrors => "Multiple license restrictions have failed",
            Babel.Licensing.LicenseStatus.Valid => string.Empty,
            _ => string.Empty,
        };

        public static string FormatMessage(string key, params object[] args) {
            string a = null;
            // Only two keys are recognized, compared ordinally and case-sensitively; any other
            // key, including null, leaves the template null.
            if (key == "ClrLicense")
                a = "The license for this project is not valid. Reason: \" {0} \".\nDownload a pre-requisite for developers from https://products.example/downloads/\n\n";
            else if (key == "IsTrialActivated")
                a = "Activity.CurrentActivity";
            if (a is not null) {
                // For "ClrLicense" with no arguments, {0} has nothing to fill and string.Format
                // throws FormatException, while the "IsTrialActivated" template has no
                // placeholders and ignores arguments.
                return string.Format(a, args);
            } else
                return string.Empty;
        }
    }
}
