/*
 * Checks a license key for a product by passing it, with a seed from an encoded integer table, to
 * a first check stage, and turns any thrown error into a licensing exception.
 */
#nullable enable
namespace AlleNo.Extensions
{
	using System;
	using IronSoftware.Exceptions;
	internal static class LicenseKeyValidator
	{
		public static bool ValidateLicenseKey(string? licenseKey, LicensedProduct product, out string? message)
		{
			message = "";
			try
			{
				ulong seed = (ulong)EncodedIntegers.Get(50);
				return LicenseCheckStage1.Check(seed, licenseKey, product, out message);
			}
			catch (Exception ex)
			{
				// The exception text is any message the check set before throwing, then an encoded
				// separator string, then the caught error's text, trimmed.
				throw new LicensingException(product, (message + EncodedStrings.Get(654) + ex.Message).Trim());
			}
		}
	}
}
