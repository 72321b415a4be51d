/*
 * Checks a license key for a product and reports a message, turning any failure during the check
 * into a LicensingException.
 */
using System;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions;

internal static class LicenseKeyValidator
{
    public static bool Validate(string licenseKey, xlirmm product, out string message)
    {
        // Assigned before the try so the catch can read it.
        message = "";
        try
        {
            ulong seed = (ulong)xliroj.ynfrlj(68);
            return xlirbv.ubuqcw(seed, licenseKey, product, out message);
        }
        catch (Exception exception)
        {
            // Any message set before the failure is kept ahead of the exception text.
            throw new LicensingException(product, (message + xliroi.ynfrlg(29910) + exception.Message).Trim());
        }
    }
}
