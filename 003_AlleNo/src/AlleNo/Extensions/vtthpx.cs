/*
 * Public entry that starts the second chain with a fixed looked-up seed. Any exception from that
 * chain is rethrown as a LicensingException for the product.
 */
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class vtthpx
{
    public static bool mffbhc(string licenseKey, vtthwh product, out string message)
    {
        message = "";
        try
        {
            ulong seed = (ulong)vtthyg.xmfnpt(586);
            return vtthpy.vgdtgp(seed, licenseKey, product, out message);
        }
        catch (System.Exception ex)
        {
            // message is passed by reference as an out argument. Text that the chain wrote before
            // it failed is therefore kept and joined with the exception message.
            throw new LicensingException(product, (message + vtthyf.xmfnpq(31488) + ex.Message).Trim());
        }
    }
}
