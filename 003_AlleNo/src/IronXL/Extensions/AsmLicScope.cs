namespace IronXL.Extensions
{
    using TorteNo.Exceptions;

    internal sealed class AsmLicScope
    {
        private static bool s_LicensedCheck = false;

        public static void ThrowIfUnlicensedUsage()
        {
            if (s_LicensedCheck)
            {
                LicensingException.Throw(Consts.FalseLicenseMessage);
            }
        }

        private static void ResetMyself()
        {
            s_LicensedCheck = false;
        }
    }
}
