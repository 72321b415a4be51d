/*
 * Holds the outcome of a license check: an integer status plus an optional license id, restriction
 * details and caught exception. It converts that outcome into the library's result and exception
 * types. FromRestriction maps a restriction's validation result to a status, and FromException
 * wraps an exception under status 0. GetLicenseStatus turns the status into a LicenseStatus
 * whenever ToException or ToValidationResult runs. IsValid counts only status 1 as success.
 */
using System;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    internal sealed class SourceFunctions
    {
        private int status;

        private string licenseId;

        private string restrictionId;

        private string restrictionName;

        private Exception error;

        public string LicenseId
        {
            get
            {
                return licenseId;
            }
            set
            {
                licenseId = value;
            }
        }

        public string RestrictionId
        {
            set
            {
                restrictionId = value;
            }
        }

        public string RestrictionName
        {
            get
            {
                return restrictionName;
            }
            set
            {
                restrictionName = value;
            }
        }

        public Exception Error
        {
            get
            {
                return error;
            }
            set
            {
                error = value;
            }
        }

        public static SourceFunctions FromRestriction(Restriction restriction, ValidationResult result)
        {
            // A zero result returns ValidationStates.Valid directly, without attaching the
            // restriction's id or name.
            if (result == 0)
            {
                return ValidationStates.Valid;
            }

            SourceFunctions sourceFunctions;
            // Results 1 to 3 shift to cases 0 to 2, each taking its status from the table, so a
            // result of 2 lands in case 1. Any other value throws ArgumentException.
            switch ((int)result - 1)
            {
                case 0:
                    sourceFunctions = new SourceFunctions(IntTable.Get(4));
                    break;
                case 1:
                    sourceFunctions = new SourceFunctions(IntTable.Get(25));
                    break;
                case 2:
                    sourceFunctions = new SourceFunctions(IntTable.Get(19));
                    break;
                default:
                    throw new ArgumentException(StringTable.Decrypt(StringKeys.Get(91948), IntTable.Get(1265)));
            }
            sourceFunctions.RestrictionId = restriction.Id;
            sourceFunctions.RestrictionName = restriction.Name;
            return sourceFunctions;
        }

        public static SourceFunctions FromException(Exception ex)
        {
            // Status 0 is not the 1 that IsValid checks, so a wrapped exception never reports as
            // valid.
            return new SourceFunctions(0)
            {
                Error = ex
            };
        }

        public SourceFunctions(int status)
        {
            this.status = status;
        }

        public LicenseValidationResult ToValidationResult()
        {
            // A null id becomes an empty string before the result is built.
            string text = LicenseId;
            if (text == null)
            {
                text = string.Empty;
            }

            // Passing null makes ToException fall back to the stored Error, so a caught exception
            // becomes the inner exception of the result's error.
            LicenseValidationResult licenseValidationResult = new LicenseValidationResult(text, ToException(null));
            licenseValidationResult.Restriction = RestrictionName;
            return licenseValidationResult;
        }

        internal bool IsValid()
        {
            return status == 1;
        }

        public Exception ToException(Exception inner = null)
        {
            // An explicit inner exception wins over the stored Error; with neither, the exception
            // has no inner exception.
            if (inner != null)
            {
                return new BabelLicenseException(GetLicenseStatus(), inner);
            }

            if (Error != null)
            {
                return new BabelLicenseException(GetLicenseStatus(), Error);
            }

            return new BabelLicenseException(GetLicenseStatus(), inner);
        }

        private LicenseStatus GetLicenseStatus()
        {
            int value = status;
            // The status is offset by a table value, and the difference selects the LicenseStatus.
            // Case 10 appears before 8 and 9, but switch order does not affect matching. Any
            // status outside the twelve cases falls to the default.
            switch (value - IntTable.Get(5))
            {
                case 0:
                    return (LicenseStatus)IntTable.Get(4);
                case 1:
                    return (LicenseStatus)IntTable.Get(7);
                case 2:
                    return (LicenseStatus)IntTable.Get(6);
                case 3:
                    return (LicenseStatus)IntTable.Get(22);
                case 4:
                    return (LicenseStatus)IntTable.Get(20);
                case 5:
                    return (LicenseStatus)IntTable.Get(25);
                case 6:
                    return (LicenseStatus)IntTable.Get(26);
                case 7:
                    return (LicenseStatus)IntTable.Get(5);
                case 10:
                    return (LicenseStatus)IntTable.Get(19);
                case 8:
                    return (LicenseStatus)IntTable.Get(8);
                case 9:
                    return (LicenseStatus)IntTable.Get(32);
                case 11:
                    return (LicenseStatus)IntTable.Get(0);
                default:
                    return (LicenseStatus)IntTable.Get(1);
            }
        }
    }
}
