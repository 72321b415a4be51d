/*
 * Starts the registration chain with a table seed plus the key and context.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseRegistration
    {
        public static void Apply(string key, mxpumu context)
        {
            var num = (ulong)mxpuot.jvjini(264);
            LicenseRegistrationStep1.Run(num, key, context);
        }
    }
}
