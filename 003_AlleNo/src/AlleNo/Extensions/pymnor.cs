/*
 * Validates a license key with a StringLicenseManager bound to the caller's context. If
 * LicenseServices.Current supplies a pymnpk, ValidateAndReport wraps ppqdrn in a pymnpv tagged
 * with a value the tracker derives from the key. It then reports a non-null result, or any
 * exception, under that same value.
 */
using System;

namespace AlleNo.Extensions;

internal sealed class pymnor : pymnqk
{
	public override Babel.Licensing.ILicense qsmfuo(string licenseKey, Babel.Licensing.ILicenseContext context, Type type, object instance)
	{
		Babel.Licensing.StringLicenseManager stringLicenseManager = new Babel.Licensing.StringLicenseManager();
		pymnpk tracker = (pymnpk)Babel.Licensing.LicenseServices.Current.GetService(typeof(pymnpk));
		stringLicenseManager.CurrentContext = context;
		if (tracker != null)
		{
			return ValidateAndReport(stringLicenseManager, tracker, licenseKey, type, instance);
		}
		stringLicenseManager.LicenseFactory = ppqdrn;
		return stringLicenseManager.Validate(licenseKey, type, instance);
	}

	private Babel.Licensing.ILicense ValidateAndReport(Babel.Licensing.StringLicenseManager manager, pymnpk tracker, string licenseKey, Type type, object instance)
	{
		string text = tracker.mhvuyw(licenseKey);
		manager.LicenseFactory = new pymnpv(ppqdrn, text);
		try
		{
			Babel.Licensing.ILicense license = manager.Validate(licenseKey, type, instance);
			if (license != null)
			{
				tracker.mhvuyx(text, license);
			}
			return license;
		}
		catch (Exception exception)
		{
			tracker.mhvuyy(text, exception);
			// The exception still reaches the caller after being reported; a null result is
			// returned without any report.
			throw;
		}
	}
}
