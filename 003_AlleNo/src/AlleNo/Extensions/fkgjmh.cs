/*
 * Validates a license key with Babel's XmlLicenseManager, following the same steps as the
 * string-based variant. When LicenseServices.Current provides a fkgjmz service, the key that
 * txhlhg derives from the license text feeds an fkgjnf factory around ytctrh. That key is also
 * passed to txhlhh with each non-null license and to txhlhi with any exception. Otherwise ytctrh
 * alone serves as the factory.
 */
using System;

using Babel.Licensing;

namespace AlleNo.Extensions
{
    sealed class fkgjmh : fkgjnw
    {
        public override ILicense whxncp ( string licenseKey, ILicenseContext context, Type type, object instance )
        {
            fkgjmz licenseService = null;

            var manager = new XmlLicenseManager ();

            manager.CurrentContext = context;
            licenseService = ( fkgjmz )LicenseServices.Current.GetService ( typeof ( fkgjmz ) );

            if ( licenseService != null )
            {
                return ValidateWithService ( manager, licenseService, licenseKey, type, instance );
            }

            manager.LicenseFactory = ytctrh;


            return manager.Validate ( licenseKey, type, instance );
        }

        private ILicense ValidateWithService ( XmlLicenseManager manager, fkgjmz licenseService, string licenseKey, Type type, object instance )
        {
            string key = licenseService.txhlhg ( licenseKey );
            // The factory is set before Validate because the manager reads it during validation.
            manager.LicenseFactory = new fkgjnf ( ytctrh, key );

            try
            {
                ILicense license = manager.Validate ( licenseKey, type, instance );
                // A null license goes back to the caller without any notification to the service.
                if ( license != null )
                {
                    licenseService.txhlhh ( key, license );
                }

                return license;
            }
            catch ( Exception exception )
            {
                licenseService.txhlhi ( key, exception );
                throw;
            }
        }
    }
}
