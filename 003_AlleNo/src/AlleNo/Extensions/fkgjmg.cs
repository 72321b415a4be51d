/*
 * Validates a license key string with Babel's StringLicenseManager, overriding whxncp from fkgjnw.
 * If LicenseServices.Current supplies a fkgjmz service, that service turns the license text into a
 * key, and the factory ytctrh is wrapped in fkgjnf with that key. The service is then told of each
 * non-null license or of any exception. Without a service, ytctrh is used directly.
 */
using System;

using Babel.Licensing;

namespace AlleNo.Extensions
{
    sealed class fkgjmg : fkgjnw
    {
        public override ILicense whxncp ( string licenseKey, ILicenseContext context, Type type, object instance )
        {
            fkgjmz licenseService = null;
            var manager = new StringLicenseManager ();

            manager.CurrentContext = context;
            // A direct cast, so a registered service of another type throws InvalidCastException
            // instead of falling back to the plain path.
            licenseService = ( fkgjmz )LicenseServices.Current.GetService ( typeof ( fkgjmz ) );

            if ( licenseService != null )
            {
                return ValidateWithService ( manager, licenseService, licenseKey, type, instance );
            }

            manager.LicenseFactory = ytctrh;

            return manager.Validate ( licenseKey, type, instance );
        }

        private ILicense ValidateWithService ( StringLicenseManager manager, fkgjmz licenseService, string licenseKey, Type type, object instance )
        {
            string key = licenseService.txhlhg ( licenseKey );
            manager.LicenseFactory = new fkgjnf ( ytctrh, key );

            try
            {
                ILicense license = manager.Validate ( licenseKey, type, instance );
                if ( license != null )
                {
                    licenseService.txhlhh ( key, license );
                }

                return license;
            }
            catch ( Exception exception )
            {
                licenseService.txhlhi ( key, exception );
                // The bare throw rethrows the original exception with its stack trace, after the
                // service has been notified.
                throw;
            }
        }
    }
}
