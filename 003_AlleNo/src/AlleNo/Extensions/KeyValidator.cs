/*
 * Starts the validation chain from a looked-up seed and turns any exception raised along it into a
 * LicensingException for the product.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class KeyValidator
{
    public static bool Validate(string licenseKey, gpqflm product)
	{
		try
		{
			ulong seed = (ulong)gpqfnm.wbdrwz(473);
			return KeyValidationStep1.Run(seed, licenseKey, product);
		}
		catch (Exception ex)
		{
			// A null message becomes an empty string, and the text is trimmed before it is
			// wrapped.
			throw new LicensingException(product, (ex.Message ?? "").Trim());
		}
	}
}
