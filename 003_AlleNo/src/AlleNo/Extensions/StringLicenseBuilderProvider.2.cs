/*
 * Supplies a new StringLicenseBuilder each time the licensing framework asks for a builder for
 * StringLicense.
 */
using Babel.Licensing;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    internal sealed class StringLicenseBuilderProvider : ILicenseBuilderProvider<StringLicense>, ILicenseBuilderProvider
    {
        public ILicenseBuilder GetLicenseBuilder()
        {
            return new StringLicenseBuilder();
        }
    }
}
