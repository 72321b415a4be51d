/*
 * Defines the cached validation record that LicenseContext reads and writes, persisted through its
 * mxpump base type. The constructor fills the key, product, response and date fields and then
 * stamps mbupxr with suyiry(), a value computed over those fields. mbupxv treats the record as
 * intact only while that stamp still matches and Response holds one of the two expected strings;
 * mbupxw marks it stale once mbupxq plus a timeout chosen by Response has passed.
 */
using Newtonsoft.Json;
using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents a returned Validitity record for a given Product Name
    /// </summary>
    [mxpumq("Validation")]
    [mxpumr(true)]
    internal class LicenseValidationModel : mxpump<LicenseValidationModel>
    {
        private static readonly int INVALID_Cache_Timeout_In_Seconds;

        private static readonly int VALIDATION_Cache_Timeout_In_Seconds;

        public static readonly string LICENSE_VALID;

        public static readonly string LICENSE_INVALID;

        [JsonProperty("Response")]
        public string? Response { get; set; }

        [JsonIgnore]
        public override bool mbupxv
        {
            get
            {
                // mbupxr is recomputed and compared, so changing any field that suyiry formats
                // without restamping mbupxr makes the record invalid.
                if (string.IsNullOrEmpty(mbupxn) == false
                    && string.IsNullOrEmpty(Response) == false
                    && string.IsNullOrEmpty(mbupxo) == false
                    && mbupxp != null
                    && string.IsNullOrEmpty(this.mbupxr) == false
                    && mbupxr == suyiry()
                    && (Response == LICENSE_VALID || Response == LICENSE_INVALID)
                    )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        [JsonIgnore]
        public override bool mbupxw
        {
            get
            {
                // A missing mbupxq or an unexpected Response counts as stale; a null or invalid
                // Response uses the INVALID timeout, a valid one the VALIDATION timeout, so with
                // mbupxq at 10:00:00 UTC and a 300-second timeout the record would turn stale
                // after 10:05:00.
                if (mbupxq != null)
                {
                    DateTime? expiredDate;
                    if (Response == null || Response == LICENSE_INVALID)
                    {
                        expiredDate = mbupxq switch
                        {
                            DateTime dateValue => dateValue.AddSeconds(INVALID_Cache_Timeout_In_Seconds),
                            _ => null,
                        };
                    }
                    else if (Response == LICENSE_VALID)
                    {
                        expiredDate = mbupxq switch
                        {
                            DateTime dateValue => dateValue.AddSeconds(VALIDATION_Cache_Timeout_In_Seconds),
                            _ => null,
                        };
                    }
                    else
                    {
                        return true;
                    }

                    DateTime? now = DateTime.UtcNow;
                    if (expiredDate != null)
                    {
                        return expiredDate < now;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // nonsense so let's make the cache stale
                    return true;
                }
            }
        }

        /// <summary>
        /// An empty Validation object
        /// </summary>
        public LicenseValidationModel()
        {
        }

        /// <summary>
        /// A Validation object for the given license key and product
        /// </summary>
        /// <param name="IssueLicenseType"></param>
        /// <param name="IsValid"></param>
        /// <param name="ProductName"></param>
        /// <param name="DateOfValidation"></param>
        public LicenseValidationModel(string IssueLicenseType, bool IsValid, string ProductName, DateTime DateOfValidation)
        {
            mbupxn = IssueLicenseType;
            Response = IsValid ? LICENSE_VALID : LICENSE_INVALID;
            mbupxo = ProductName;
            mbupxp = DateOfValidation;
            // Computed last, after the fields it covers are assigned; mbupxq is not set here, so
            // the stamp covers whatever value it holds at this point.
            mbupxr = suyiry();
        }

        public override string suyiry()
        {
            string format = mxpuos.jvjinf(7535);
            object[] values = new object[] { mbupxn, Response, mbupxo, mbupxp, mbupxq };
            // The five values fill the format string's placeholders and the text goes to
            // mxpumk.jpqmjj; the same computation backs both construction and the mbupxv check.
            string step1 = string.Format(format, values);
            return mxpumk.jpqmjj(step1);
        }

        static LicenseValidationModel()
        {
            // Assigns the two timeouts and the two Response strings once, before the type is first
            // used.
            INVALID_Cache_Timeout_In_Seconds = mxpuot.jvjini(1059);
            LICENSE_VALID = mxpuos.jvjinf(7478);
            LICENSE_INVALID = mxpuos.jvjinf(7449);
            VALIDATION_Cache_Timeout_In_Seconds = mxpuot.jvjini(1060);
        }
    }
}
