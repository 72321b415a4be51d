/*
 * Validates a license key with an XmlLicenseManager bound to the caller's context. If
 * LicenseServices.Current supplies a qqyntr service, that service wraps the license factory and is
 * told the outcome, whether success or failure; otherwise the manager uses lxvhgh as its factory
 * directly.
 */
using System;
using Babel.Licensing;

namespace AlleNo.Extensions
{
	internal sealed class qqynsz : qqynuo
	{
		public override ILicense sletwh(string licenseKey, ILicenseContext context, Type type, object instance)
		{
			XmlLicenseManager xmlLicenseManager = new XmlLicenseManager();
			xmlLicenseManager.CurrentContext = context;
			qqyntr licenseService = (qqyntr)LicenseServices.Current.GetService(typeof(qqyntr));
			if (licenseService != null)
			{
				return ValidateWithService(xmlLicenseManager, licenseService, licenseKey, type, instance);
			}
			xmlLicenseManager.LicenseFactory = this.lxvhgh;
			return xmlLicenseManager.Validate(licenseKey, type, instance);
		}

		private ILicense ValidateWithService(XmlLicenseManager manager, qqyntr licenseService, string licenseKey, Type type, object instance)
		{
			string text = licenseService.jvhlcv(licenseKey);
			// The string from jvhlcv is passed both to the wrapping factory and to the later
			// callbacks, so all of them refer to the same value.
			manager.LicenseFactory = new qqyntx(this.lxvhgh, text);
			try
			{
				ILicense license = manager.Validate(licenseKey, type, instance);
				if (license != null)
				{
					// A null result is returned without calling the service.
					licenseService.jvhlcw(text, license);
				}
				return license;
			}
			catch (Exception ex)
			{
				// The service is told of the failure, and the original exception is then rethrown
				// with its stack intact.
				licenseService.jvhlcx(text, ex);
				throw;
			}
		}

		public qqynsz()
		{
		}
	}
}
