namespace IronXL.Extensions
{
    internal static class Consts
    {
        internal const string ASSEMBLY_NAME = "IronXL";
        internal const string PUBLIC_KEY_TOKEN = "0f5804b6690bad1e";

        internal static readonly string FalseLicenseMessage = @"Cannot work in an unlicensed scenario. To overcome this,apply a license key. 
Example: License.LicenseKey = ""<YOUR KEY GOES HERE>""
If you have not been issued a key or if it has expired, please email info@ironsoftware.com,
or visit http://ironsoftware.com/#member-landing to renew it.";

        internal static readonly string TrialLicenseMessage = $@"The trial license is only valid for {License.GetLicenseDays()} days.
To try IronXL without a watermark, please email the URL to your application to: info@ironsoftware.com";
    }
}
