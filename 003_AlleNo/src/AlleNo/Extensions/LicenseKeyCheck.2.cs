/*
 * Checks a license key for a product by calling another validator, and turns any exception into a
 * LicensingException carrying the message gathered so far.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
	internal static class LicenseKeyCheck
	{
		public static bool Validate(string licenseKey, tmsjyd product, out string message)
		{
			message = "";
			bool result;
			try
			{
				ulong seed = (ulong)tmskac.vsvfki(586);
				result = tmsjru.gvpsgf(seed, licenseKey, product, out message);
			}
			catch (Exception ex)
			{
				// Trim removes the leading whitespace left when message is still empty.
				throw new LicensingException(product, (message + tmskab.vsvfkf(28623) + ex.Message).Trim());
			}
			return result;
		}
	}
}
