/*
 * Adapts the System.ComponentModel LicenseProvider overload to the ILicenseProvider one by
 * wrapping the framework context in a BabelLicenseContext that falls back to the current license
 * context.
 */
namespace Babel.Licensing
{
using System;
using System.ComponentModel;

internal abstract class BabelLicenseProvider : LicenseProvider, ILicenseProvider
{
    /// <inheritdoc />
    public abstract ILicense GetLicense(ILicenseContext context, Type type, object instance);

    public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
    {
        if (context == null)
        {
            return null;
        }

        try
        {
            var adaptativeContext = new BabelLicenseContext(context) { FallbackContext = LicenseServices.Current.LicenseContext };
            var license = GetLicense(adaptativeContext, type, instance);
            if (license != null)
            {
                // A result that already derives from License is returned as is; any other is
                // wrapped in a LicenseAdapter.
                return license as License ?? new LicenseAdapter(license);
            }
        }
        catch (Exception e)
        {
            // Failures become a LicenseException only when allowed; otherwise the method returns
            // null.
            if (allowExceptions)
            {
                throw new LicenseException(type, instance, e.Message, e);
            }
        }

        return null;
    }
}
}
