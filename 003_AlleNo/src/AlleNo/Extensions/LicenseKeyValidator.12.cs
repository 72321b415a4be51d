/*
 * Starts the KeyCheck chain from a fixed seed and returns its result.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
	internal static class LicenseKeyValidator
	{
		public static bool Validate(string licenseKey, trjkze context, out string message)
		{
			message = "";
			try
			{
				ulong num = (ulong)trjlba.toqqno(588);
				return KeyCheckA.Verify(num, licenseKey, context, out message);
			}
			catch (Exception ex)
			{
				// The chain writes message by reference, so any text it assigned before the
				// failure is kept ahead of the error text.
				throw new LicensingException(context, (message + trjlaz.toqqnl(17186) + ex.Message).Trim());
			}
		}
	}
}
