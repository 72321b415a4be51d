/*
 * Validates a license key through a StringLicenseManager and reports the outcome to a
 * LicenseValidationTracker.
 */
using System;
using Babel.Licensing;

namespace AlleNo.Extensions
{
	internal sealed class OfflineLicenseManager : LicenseManager
	{
		private ILicense ValidateLicense(StringLicenseManager manager, LicenseValidationTracker tracker, string licenseKey, Type type, object instance)
		{
			var text = tracker.GetKey(licenseKey);
			// The factory must use the tracker's key before Validate runs.
			manager.LicenseFactory = new LicenseFactory(base.BabelConfiguration, text);
			ILicense license;
			try
			{
				license = manager.Validate(licenseKey, type, instance);
				if (license != null)
				{
					tracker.OnValidated(text, license);
				}
			}
			catch (Exception ex)
			{
				// Reports the failure, then rethrows it.
				tracker.OnFailed(text, ex);
				throw;
			}
			return license;
		}
	}
}
