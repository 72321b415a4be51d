/*
 * Checks a license key for one product by handing it to a validator, and turns any exception
 * raised during the check into a licensing exception that carries the message.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    static class LicenseKeyCheck
    {
        public static bool Validate(string licenseKey, thpdiz product, out string message)
        {
            // Set before the try so the catch can use it even when the failure happens before the
            // validator assigns it.
            message = "";
            try
            {
                ulong hashCode = (ulong)thpdkw.nixbtq(65);
                return thpcyk.ijdkcn(hashCode, licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                // Trim drops leading whitespace when no message was gathered.
                throw new LicensingException(product, (message + thpdkv.nixbtn(21621) + ex.Message).Trim());
            }
        }
    }
}
