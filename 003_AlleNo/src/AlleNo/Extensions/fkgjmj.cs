/*
 * Builds an fkgjqn holding a file name and byte data for an fkgjrh license. When wmgkwm is set,
 * the bytes come from the craicr part of fkgjqx.qdhcdq's result, and the name carries an edition
 * prefix. Otherwise the bytes come from fkgjqd.spfgsq, and the name is plain license.lic.
 */
using System;

namespace AlleNo.Extensions
{
    sealed class fkgjmj : fkgjqo
    {
        private fkgjrh license;

        public fkgjmj (fkgjrh license)
        {
            this.license = license;
        }

        public fkgjqn dyeolm ()
        {
            string fileName;
            byte[] data;
            string prefix;

            bool isEditionLicense = license.wmgkwm;
            if ( isEditionLicense )
            {
                data = GetLicenseBytes ( license, out prefix );
                fileName = prefix + "license.lic";
            }
            else
            {
                fileName = "license.lic";
                
                data = fkgjqd.spfgsq ( license ).bquehh ();
            }

            return new fkgjqn ( fileName, data );
        }

        private byte[] GetLicenseBytes ( fkgjrh source, out string prefix )
        {
            fkgjxk parts = fkgjqx.qdhcdq ( source );

            fkgjvi edition = parts.craicq.ojcehj;
            // Editions are matched with Equals against fixed instances. fkgjxj.sgufmw gives
            // Core-license.lic, and fkgjxo.rtyxvl or fkgjwx.unppyv gives Advanced-license.lic. Any
            // other edition throws ArgumentException before bytes are read.
            if ( edition.Equals ( fkgjxj.sgufmw ) )
            {
                prefix = "Core-";
            }
            else if ( edition.Equals ( fkgjxo.rtyxvl ) || edition.Equals ( fkgjwx.unppyv ) )
            {
                prefix = "Advanced-";
            }
            else
            {
                throw new ArgumentException ( "license1 is not XlsLicense nor XlsxLicense, was " + source.GetType ().FullName );
            }

            return parts.craicr.bquehf ();
        }
    }
}
