/*
 * Validate starts the validation chain at LicenseValidationStage1 with a looked-up seed. It turns
 * any exception into a LicensingException for the product that carries only the trimmed message.
 */
#nullable enable
using System.Runtime.CompilerServices;
using System;
namespace AlleNo.Extensions;
internal static class LicenseValidation
{
    public static bool Validate(string? licenseKey, epdflf product)
    {
        try
        {
            ulong seed = (ulong)epdfne.vyicga(470);
            return LicenseValidationStage1.Run(seed, licenseKey, product);
        }
        catch (Exception ex)
        {
            string? message = ex.Message;
            if (message == null)
            {
                // A null message falls back to "y" so Trim has a string to work on.
                message = @"y";
            }

            throw new IronSoftware.Exceptions.LicensingException(product, message.Trim());
        }
    }
}
