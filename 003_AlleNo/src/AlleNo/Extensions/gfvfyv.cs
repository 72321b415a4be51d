/*
 * Turns a licensing validation outcome into a status code and, from that, into licensing
 * exceptions and results. qimgch and qimgci build instances, from a Restriction check or from a
 * caught exception. qimgck tests for success, and qimgcl and qimgcj turn the stored code into a
 * BabelLicenseException or a LicenseValidationResult. The status code is fixed at construction.
 * The string and exception properties may be set afterwards, and qimgcl and qimgcj read them when
 * called.
 */
namespace AlleNo.Extensions
{
    using System;
    using Babel.Licensing;

    internal sealed class gfvfyv
    {
        /// <summary>
        /// Set only by the constructor; every later mapping, in qimgck and ToLicenseStatus, reads
        /// this value.
        /// </summary>
        private int statusCode;
        private string licenseId;
        private string restrictionId;
        private string restrictionName;
        private Exception error;

        public string cjqohj
        {
            get => licenseId;
            set => licenseId = value;
        }

        public string cjqohk
        {
            set => restrictionId = value;
        }

        public string cjqohl
        {
            get => restrictionName;
            set => restrictionName = value;
        }

        public Exception cjqohm
        {
            get => error;
            set => error = value;
        }

        /// <summary>
        /// A zero result returns the shared gfvfyw.ungwxj instance without copying the
        /// restriction's Id or Name onto it. Any other result gets a new instance.
        /// </summary>
        public static gfvfyv qimgch(Restriction restriction, ValidationResult result)
        {
            ValidationResult b = result;
            if (b == 0)
            {
                return gfvfyw.ungwxj;
            }

            gfvfyv e = null;
            // The result is offset by a constant so that three consecutive values select cases 0
            // to 2. Any other value throws.
            switch ((int)result - gfviii.cnjjhw(0))
            {
                case 0:
                    e = new gfvfyv(gfviii.cnjjhw(3));
                    break;
                case 1:
                    e = new gfvfyv(gfviii.cnjjhw(28));
                    break;
                case 2:
                    e = new gfvfyv(gfviii.cnjjhw(23));
                    break;
                default:
                    throw new ArgumentException(gfvgif.fmuscf(" ", gfviii.cnjjhw(1369)));
            }

            // Only reached for a freshly built instance, so the shared static instances never
            // receive restriction data here.
            e.cjqohk = restriction.Id;
            e.cjqohl = restriction.Name;

            return e;
        }

        /// <summary>
        /// Keeps the caught exception so qimgcl can later wrap it as the inner exception.
        /// </summary>
        public static gfvfyv qimgci(Exception exception) => new gfvfyv(gfviii.cnjjhw(1))
        {
            cjqohm = exception
        };

        public gfvfyv(int code) => statusCode = code;

        /// <summary>
        /// A null license id becomes an empty string before it is passed to the result. The
        /// result's exception is built from the stored error, if any.
        /// </summary>
        public LicenseValidationResult qimgcj()
        {
            string d = cjqohj;
            if (d == null)
            {
                d = string.Empty;
            }

            return new LicenseValidationResult(d, qimgcl(null))
            {
                Restriction = cjqohl
            };
        }

        /// <summary>
        /// Success means the code equals the one used for gfvfyw.ungwxj, which qimgch returns for a
        /// zero result.
        /// </summary>
        internal bool qimgck() => statusCode == gfviii.cnjjhw(0);

        /// <summary>
        /// An explicit innerException wins over the stored one. With neither, the exception is
        /// built with a null inner exception.
        /// </summary>
        public Exception qimgcl(Exception innerException = null)
        {
            Exception exception = innerException;
            if (exception != null)
            {
                return new BabelLicenseException(ToLicenseStatus(), innerException);
            }

            if (cjqohm != null)
            {
                return new BabelLicenseException(ToLicenseStatus(), cjqohm);
            }

            return new BabelLicenseException(ToLicenseStatus(), innerException);
        }

        /// <summary>
        /// The code is offset by a constant so that twelve consecutive codes map to cases 0 to 11.
        /// Any code outside that run falls to the default status.
        /// </summary>
        private LicenseStatus ToLicenseStatus()
        {
            int a = statusCode;
            switch (a - gfviii.cnjjhw(4))
            {
                case 0:
                    return (LicenseStatus)gfviii.cnjjhw(3);
                case 1:
                    return (LicenseStatus)gfviii.cnjjhw(6);
                case 2:
                    return (LicenseStatus)gfviii.cnjjhw(5);
                case 3:
                    return (LicenseStatus)gfviii.cnjjhw(27);
                case 4:
                    return (LicenseStatus)gfviii.cnjjhw(9);
                case 5:
                    return (LicenseStatus)gfviii.cnjjhw(28);
                case 6:
                    return (LicenseStatus)gfviii.cnjjhw(29);
                case 7:
                    return (LicenseStatus)gfviii.cnjjhw(4);
                case 10:
                    return (LicenseStatus)gfviii.cnjjhw(23);
                case 8:
                    return (LicenseStatus)gfviii.cnjjhw(12);
                case 9:
                    return (LicenseStatus)gfviii.cnjjhw(13);
                case 11:
                    return (LicenseStatus)gfviii.cnjjhw(0);
                default:
                    return (LicenseStatus)gfviii.cnjjhw(1);
            }
        }
    }
}
