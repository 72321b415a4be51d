/*
 * Supplies a new XmlLicenseBuilder on each GetLicenseBuilder call.
 */
using Babel.Licensing;

namespace AlleNo.Extensions
{
	internal sealed class XmlLicenseBuilderProvider : ILicenseBuilderProvider<XmlLicense>, ILicenseBuilderProvider
	{
		public ILicenseBuilder GetLicenseBuilder()
		{
			return new XmlLicenseBuilder();
		}
	}
}
