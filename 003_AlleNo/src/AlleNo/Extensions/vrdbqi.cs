/*
 * Checks a license key for a product by passing a seed, the key and the product to vrdbqj.pffxpb,
 * and turns any exception into a LicensingException.
 */
extern alias loInt4;
extern alias loInt2;
using System;
using loInt2.Babel.Licensing;
using loInt4.IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class vrdbqi
{
    #region Public Methods


    public static bool pyoutf(string licenseKey, vrdcao product, out string message)
    {
        // Assigned before the try so the catch can read message even when pffxpb throws.
        message = "";
        try
        {
            ulong seed = (ulong)vrdcck.jwfyce(65);
            return vrdbqj.pffxpb(seed, licenseKey, product, out message);
        }
        catch (Exception ex)
        {
            // Keeps any message text pffxpb set before failing, followed by the caught exception's
            // message.
            throw new LicensingException(product, (message + vrdccj.jwfycb(16769) + ex.Message).Trim());
        }
    }

    #endregion
}
