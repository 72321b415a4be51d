/*
 * Validates a license key for a product by handing a seed from xliroj.ynfrlj to xlirfh.frmjll and
 * converting any exception into a LicensingException.
 */
namespace AlleNo.Extensions {
    internal static class LicenseKeyValidator {
        public static bool Validate(string licenseKey, xlirmm product) {
            try {
                ulong seed = (ulong)xliroj.ynfrlj(474);
                return xlirfh.frmjll(seed, licenseKey, product);
            } catch (System.Exception ex) {
                xlirmm failedProduct = product;
                string message = ex.Message;
                // A null message becomes empty so Trim does not throw.
                if ((message == null ? 0 : 1) == 0) {
                    message = "";
                }
                throw new IronSoftware.Exceptions.LicensingException(failedProduct, message.Trim());
            }
        }
    }
}
