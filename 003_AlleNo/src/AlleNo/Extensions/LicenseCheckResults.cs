namespace AlleNo.Extensions
{
    /// <summary>
    /// Shared results built once in the static constructor. The fields are writable, and the
    /// instances can be changed through their setters, so any such change is seen by every caller.
    /// </summary>
    internal sealed class LicenseCheckResults
    {
        /// <summary>
        /// Returns only when the status equals pymsha.mckicj(0). Otherwise it throws the exception
        /// built from the status and Error.
        /// </summary>
        public static void ThrowIfInvalid(LicenseCheckResult result)
        {
            if (result.IsValid())
            {
                return;
            }
            throw result.CreateException(null);
        }

        static LicenseCheckResults()
        {
            // FromRestriction hands out this same instance for a zero validation.
            LicenseCheckResults.Valid = new LicenseCheckResult(pymsha.mckicj(0));
            LicenseCheckResults.Status4 = new LicenseCheckResult(pymsha.mckicj(4));
            LicenseCheckResults.Status5 = new LicenseCheckResult(pymsha.mckicj(5));
            LicenseCheckResults.Status6 = new LicenseCheckResult(pymsha.mckicj(6));
            LicenseCheckResults.Status9 = new LicenseCheckResult(pymsha.mckicj(9));
            LicenseCheckResults.Status12 = new LicenseCheckResult(pymsha.mckicj(12));
            LicenseCheckResults.Status29 = new LicenseCheckResult(pymsha.mckicj(29));
            LicenseCheckResults.Status27 = new LicenseCheckResult(pymsha.mckicj(27));
            LicenseCheckResults.Status13 = new LicenseCheckResult(pymsha.mckicj(13));
            LicenseCheckResults.Status26 = new LicenseCheckResult(pymsha.mckicj(26));
        }

        public static LicenseCheckResult Valid;

        public static LicenseCheckResult Status4;

        public static LicenseCheckResult Status5;

        public static LicenseCheckResult Status6;

        public static LicenseCheckResult Status9;

        public static LicenseCheckResult Status12;

        public static LicenseCheckResult Status29;

        public static LicenseCheckResult Status27;

        public static LicenseCheckResult Status13;

        public static LicenseCheckResult Status26;
    }
}
