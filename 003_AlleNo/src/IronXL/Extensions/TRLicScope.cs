namespace IronXL.Extensions
{
    using TorteNo.Exceptions;

    internal sealed class TRLicScope
    {
        private static bool s_TrialLicenseCheck = false;

        public static void ThrowIfTrialUsage()
        {
            if (s_TrialLicenseCheck)
            {
                LicensingException.Throw(Consts.TrialLicenseMessage);
            }
        }

        internal static void ResetTrialLicenseInstance()
        {
            s_TrialLicenseCheck = false;
        }
    }
}
