/*
 * Checks a license key with an XmlLicenseManager using the supplied context. Without a registered
 * pymnpk service, ppqdrn serves directly as the factory. With one, the factory becomes a pymnpv
 * carrying the tracker's value for this key, so the attempt can be reported.
 */
using System;

namespace AlleNo.Extensions;

internal sealed class pymnos : pymnqk
{
	public override Babel.Licensing.ILicense qsmfuo(string licenseKey, Babel.Licensing.ILicenseContext context, Type type, object instance)
	{
		Babel.Licensing.XmlLicenseManager xmlLicenseManager = new Babel.Licensing.XmlLicenseManager();
		pymnpk tracker = (pymnpk)Babel.Licensing.LicenseServices.Current.GetService(typeof(pymnpk));
		xmlLicenseManager.CurrentContext = context;
		if (tracker != null)
		{
			return ValidateAndReport(xmlLicenseManager, tracker, licenseKey, type, instance);
		}
		xmlLicenseManager.LicenseFactory = ppqdrn;
		return xmlLicenseManager.Validate(licenseKey, type, instance);
	}

	private Babel.Licensing.ILicense ValidateAndReport(Babel.Licensing.XmlLicenseManager manager, pymnpk tracker, string licenseKey, Type type, object instance)
	{
		// This one value links the start of the attempt to its later success or failure report.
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
			throw;
		}
	}
}
