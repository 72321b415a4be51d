/*
 * Hands out a new StringLicenseBuilder on every call when a builder for string licenses is
 * requested.
 */
using Babel.Licensing;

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
