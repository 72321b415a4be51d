/*
 * Checks a license key for a product by passing a seed, the key and the product to imdjyv.tqmwbh,
 * and turns any failure into a licensing exception.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseKeyCheck {
        /// <summary>
        /// On any exception, the thrown LicensingException's text is the message set so far, the
        /// string from imdkgv.cmwfsd(12548) and the cause's message, trimmed.
        /// </summary>
        public static bool TryValidate(string licenseKey, imdkez product, out string message) { message = ""; try { ulong seed = (ulong)imdkgw.cmwfsg(583); return imdjyv.tqmwbh(seed, licenseKey, product, out message); } catch (System.Exception ex) { throw new IronSoftware.Exceptions.LicensingException(product, (message + imdkgv.cmwfsd(12548) + ex.Message).Trim()); } }
    }
}
