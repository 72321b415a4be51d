/*
 * Entry point of the query chain: it starts LicenseQueryStep01 with a seed from mxpuot.jvjini and
 * returns the chain's Boolean result.
 */
using IronXL.Options;
using System;

namespace AlleNo.Extensions
{
    internal static class LicenseCheck
    {
        public static Boolean Validate(String licenseKey, mxpumu product)
        {
            try
            {
                UInt64 seed = (UInt64)mxpuot.jvjini(967);
                return LicenseQueryStep01.Run(seed, licenseKey, product);
            }
            catch (Exception exception)
            {
                mxpumu  failedProduct = product;
// Any exception from the chain becomes a LicensingException for the same product; a null message
// becomes empty, then trimmed.
String message = exception.Message ?? "";
String trimmedMessage = message.Trim();
                throw new IronSoftware.Exceptions.LicensingException(failedProduct, trimmedMessage);
            }
        }
    }
}
