/*
 * Validates a license key for a product, turning any exception into a LicensingException, while
 * LicenseGate keeps a static flag that makes later checks return early.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseGate
    {
        /// <summary>
        /// Once true it stays true, since Check only assigns it while it is false.
        /// </summary>
        internal static bool passed;
        
internal static void Check(ulong seed, string licenseKey, vtthwh product)
        {
            seed += (ulong)System.DateTime.Now.Millisecond;
            string token = (seed).ToString() + vtthyf.xmfnpq(29018) + licenseKey + vtthyf.xmfnpq(28996);
            if (!passed)
            {
                passed = token == seed.ToString(vtthyf.xmfnpq(29007));
            }
            if (passed)
                return;
            // Reached only when no call so far has passed the comparison.
            vtthui.frdbpu(licenseKey, product);
        }
    }
    internal static class LicenseValidator
    {
public static bool Validate(string licenseKey, vtthwh product)
        {
            try
            {
                ulong seed = (ulong)vtthyg.xmfnpt(955);
                return vtthtk.cdtisf(seed, licenseKey, product);
            }
            catch (System.Exception ex)
            {
                vtthwh failedProduct = product;
                string message = ex.Message;
                // A null message becomes empty so Trim cannot throw.
                if ((message == null ? 0 : 1) == 0)
                {
                    message = "";
                }
                throw new IronSoftware.Exceptions.LicensingException(failedProduct, message.Trim());
            }
        }
    }
}
