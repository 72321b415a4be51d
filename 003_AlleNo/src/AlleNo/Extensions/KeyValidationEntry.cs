/*
 * Entry point for key validation. It seeds KeyValidationStep1 with a looked-up value and returns
 * the bool that comes back through the chain. Any exception raised along the way is rethrown as a
 * LicensingException carrying the product and the trimmed message.
 */
using System;

namespace AlleNo.Extensions;

internal static class KeyValidationEntry
{
    public static bool Validate(string licenseKey, gpqflm product)
    {
        try
        {
            ulong seed = (ulong)gpqfnm.wbdrwz(967);
            return KeyValidationStep1.Run(seed, licenseKey, product);
        }
        catch (Exception ex)
        {
            gpqflm failedProduct = product;
            string message = ex.Message;
            // The null check is there so that Trim cannot throw a NullReferenceException inside
            // the catch block.
            if (message == null)
            {
                message = "";
            }
            throw new IronSoftware.Exceptions.LicensingException(failedProduct, message.Trim());
        }
    }
}
