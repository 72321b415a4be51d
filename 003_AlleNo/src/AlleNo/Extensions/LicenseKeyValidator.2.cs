using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

/// <summary>
/// Public entry point. Any exception raised by the chain is rethrown as a LicensingException.
/// </summary>
internal static class LicenseKeyValidator
{
	public static bool Validate(string licenseKey, vnhvbw context, out string message)
	{
		// The message starts empty so that the catch block can always concatenate it.
		message = "";
		try
		{
			ulong seed = (ulong)vnhvdv.yspvfk(588);
			return LicenseKeyGate1.Check(seed, licenseKey, context, out message);
		}
		catch (Exception ex)
		{
			// Text that was already collected comes first, then a separator, then the inner error.
			// Trim removes padding when the message is empty.
			throw new LicensingException(context, (message + vnhvdu.yspvfh(5840) + ex.Message).Trim());
		}
	}
}
