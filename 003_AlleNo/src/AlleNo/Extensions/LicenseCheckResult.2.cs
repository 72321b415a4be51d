using Babel.Licensing;
using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Holds a status code plus optional restriction details and an underlying error, and maps the
    /// code to a LicenseStatus when building exceptions.
    /// </summary>
    internal sealed class LicenseCheckResult
    {
        public string Details
        {
            get
            {
                return this.details;
            }
            set
            {
                this.details = value;
            }
        }

        public string RestrictionId
        {
            set
            {
                this.restrictionId = value;
            }
        }

        public string RestrictionName
        {
            get
            {
                return this.restrictionName;
            }
            set
            {
                this.restrictionName = value;
            }
        }

        public Exception Error
        {
            get
            {
                return this.error;
            }
            set
            {
                this.error = value;
            }
        }

        /// <summary>
        /// A null Details becomes an empty string. The result always carries an exception, even for
        /// a valid status.
        /// </summary>
        public LicenseValidationResult ToValidationResult()
        {
            string text = this.Details;
            if (text == null)
            {
                text = string.Empty;
            }
            return new LicenseValidationResult(text, this.CreateException(null))
            {
                Restriction = this.RestrictionName
            };
        }

        /// <summary>
        /// A zero validation returns the shared Valid instance, not a new one. Values 1 to 3 give a
        /// new result that carries the restriction's id and name. Any other value throws
        /// ArgumentException.
        /// </summary>
        public static LicenseCheckResult FromRestriction(Restriction restriction, ValidationResult validation)
        {
            if (validation == 0)
            {
                return LicenseCheckResults.Valid;
            }
            LicenseCheckResult result = null;
            switch ((int)validation)
            {
                case 1:
                    result = new LicenseCheckResult(pymsha.mckicj(3));
                    break;
                case 2:
                    result = new LicenseCheckResult(pymsha.mckicj(28));
                    break;
                case 3:
                    result = new LicenseCheckResult(pymsha.mckicj(23));
                    break;
                default:
                    throw new ArgumentException(pymoah.vflain(pymsgz.mckicg(113011), pymsha.mckicj(1265)));
            }
            result.RestrictionId = restriction.Id;
            result.RestrictionName = restriction.Name;
            return result;
        }

        public static LicenseCheckResult FromException(Exception error)
        {
            return new LicenseCheckResult(pymsha.mckicj(1))
            {
                Error = error
            };
        }

        public LicenseCheckResult(int status)
        {
            this.status = status;
        }

        internal bool IsValid()
        {
            return this.status == pymsha.mckicj(0);
        }

        /// <summary>
        /// An explicit inner exception takes precedence over Error. With neither, the exception has
        /// no inner exception.
        /// </summary>
        public Exception CreateException(Exception innerException = null)
        {
            if (innerException != null)
            {
                return new BabelLicenseException(this.GetStatus(), innerException);
            }
            if (this.Error != null)
            {
                return new BabelLicenseException(this.GetStatus(), this.Error);
            }
            return new BabelLicenseException(this.GetStatus(), innerException);
        }

        private LicenseStatus GetStatus()
        {
            // Codes are offsets from pymsha.mckicj(4): offsets 0 to 11 select a listed status. Any
            // other offset, including a code below that base, falls to the default. For example, a
            // code of pymsha.mckicj(4) + 2 gives offset 2.
            switch (this.status - pymsha.mckicj(4))
            {
                case 0:
                    return (LicenseStatus)pymsha.mckicj(3);
                case 1:
                    return (LicenseStatus)pymsha.mckicj(6);
                case 2:
                    return (LicenseStatus)pymsha.mckicj(5);
                case 3:
                    return (LicenseStatus)pymsha.mckicj(27);
                case 4:
                    return (LicenseStatus)pymsha.mckicj(9);
                case 5:
                    return (LicenseStatus)pymsha.mckicj(28);
                case 6:
                    return (LicenseStatus)pymsha.mckicj(29);
                case 7:
                    return (LicenseStatus)pymsha.mckicj(4);
                case 8:
                    return (LicenseStatus)pymsha.mckicj(12);
                case 9:
                    return (LicenseStatus)pymsha.mckicj(13);
                case 10:
                    return (LicenseStatus)pymsha.mckicj(23);
                case 11:
                    return (LicenseStatus)pymsha.mckicj(0);
                default:
                    return (LicenseStatus)pymsha.mckicj(1);
            }
        }

        private int status;

        private string details;

        private string restrictionId;

        private string restrictionName;

        private Exception error;
    }
}
