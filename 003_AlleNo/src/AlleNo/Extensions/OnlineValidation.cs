/*
 * Holds one online licence-validation result as a JSON-serialisable record and decides whether
 * that record can still be used. The constructor fills the product, response, version and save
 * date, then stores the result of GenerateHash in LibraryHash. IsError recomputes the hash and
 * returns true only if every hashed field still matches. Expired measures age from DateValidated,
 * with one lifetime for success or fail responses and another for any other response. Any property
 * that feeds the hash must be set before LibraryHash is computed, or the stored hash will stop
 * matching.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// JSON serializable structure holding analytics related to online validation. 
    /// </summary>
    internal class OnlineValidation : OnlineValidation<OnlineValidation>
    {
        /// <summary>
        /// Lifetime in seconds that Expired adds to DateValidated when the response is the success
        /// or fail value.
        /// </summary>
        private static readonly int OfflineExpirationSeconds;

        /// <summary>
        /// Lifetime in seconds that Expired uses for any other non-null response.
        /// </summary>
        private static readonly int UnexpectedErrorExpirationSeconds;

        /// <summary>
        /// Compared by value, so a deserialised response string matches as long as its text is
        /// equal.
        /// </summary>
        public static readonly string OnlineResponseSuccess;

        public static readonly string OnlineResponseFail;

        private string _OnlineResponse;

        private string _HashedMachineId;

        private string _HashedProjectId;

        private string _ValidationLocation;

        /// <summary>
        /// Left null unless the constructor is given a count, so null means no count was recorded.
        /// </summary>
        private int? _NumberOfConnectionsFailed;

        /// <summary>
        /// Online validation result, can be success, fail or failed to connect.
        /// </summary>
        [JsonProperty("Response")]
        public string OnlineResponse
        {
            get
            {
                return this._OnlineResponse;
            }
            set
            {
                this._OnlineResponse = value;
            }
        }

        /// <summary>
        /// Identifies the machine the validation was made on. 
        /// </summary>
        [JsonProperty("MachineId")]
        public string HashedMachineId
        {
            get
            {
                return this._HashedMachineId;
            }
            set
            {
                this._HashedMachineId = value;
            }
        }

        /// <summary>
        /// Identifies a project that contains one or more libraries. 
        /// </summary>
        [JsonProperty("ProjectId")]
        public string HashedProjectId
        {
            get
            {
                return this._HashedProjectId;
            }
            set
            {
                this._HashedProjectId = value;
            }
        }

        /// <summary>
        /// Location of the project, for example C# or Java
        /// </summary>
        [JsonProperty("Location")]
        public string ValidationLocation
        {
            get
            {
                return this._ValidationLocation;
            }
            set
            {
                this._ValidationLocation = value;
            }
        }

        /// <summary>
        /// The number of HTTP Web requests sent to the licensing service that could not reach it, for example due to no internet connectivity, proxy, firewalls settings or similar.
        /// </summary>
        [JsonProperty("NumberOfConnectionsFailed")]
        public int? NumberOfConnectionsFailed
        {
            get
            {
                return this._NumberOfConnectionsFailed;
            }
            set
            {
                this._NumberOfConnectionsFailed = value;
            }
        }

        [JsonIgnore]
        public override bool IsError
        {
            get
            {
                // Every required field must be non-empty, DateSaved must be set, and the stored
                // LibraryHash must equal a fresh hash. A record changed after hashing, for example
                // by setting HashedMachineId later, fails here.
                if (!string.IsNullOrEmpty(this.ProductType) && !string.IsNullOrEmpty(this.OnlineResponse) && !string.IsNullOrEmpty(this.ProductVersion) && this.DateSaved.HasValue && !string.IsNullOrEmpty(this.LibraryHash) && this.LibraryHash == this.GenerateHash())
                {
                    // With a valid hash, only the exact success or fail strings give true. Any
                    // other response, such as a failed-to-connect value, gives false.
                    if (!(this.OnlineResponse == OnlineValidation.OnlineResponseSuccess))
                    {
                        return this.OnlineResponse == OnlineValidation.OnlineResponseFail;
                    }
                    return true;
                }
                return false;
            }
        }

        [JsonIgnore]
        public override bool Expired
        {
            get
            {
                // Without a validation date or a response there is nothing to age, so the record
                // counts as not expired.
                if (!this.DateValidated.HasValue || this.OnlineResponse == null)
                {
                    return false;
                }
                DateTime? expiry;
                // Example: with OfflineExpirationSeconds of 3600 and DateValidated at 10:00, the
                // record counts as expired once DateTime.UtcNow passes 11:00.
                if (this.OnlineResponse == OnlineValidation.OnlineResponseSuccess || this.OnlineResponse == OnlineValidation.OnlineResponseFail)
                {
                    DateTime? dateSaved = this.DateValidated;
                    expiry = ((dateSaved.HasValue) ? new DateTime?(dateSaved.GetValueOrDefault().AddSeconds(OnlineValidation.OfflineExpirationSeconds)) : null);
                    DateTime utcNow = DateTime.UtcNow;
                    if (!expiry.HasValue)
                    {
                        return false;
                    }
                    return expiry.GetValueOrDefault() < utcNow;
                }
                DateTime? dateSaved2 = this.DateValidated;
                // Other responses use the separate lifetime, so failed-to-connect records age out
                // on their own schedule.
                expiry = ((dateSaved2.HasValue) ? new DateTime?(dateSaved2.GetValueOrDefault().AddSeconds(OnlineValidation.UnexpectedErrorExpirationSeconds)) : null);
                DateTime utcNow2 = DateTime.UtcNow;
                if (!expiry.HasValue)
                {
                    return false;
                }
                return expiry.GetValueOrDefault() < utcNow2;
            }
        }

        public OnlineValidation()
        {
        }

        public OnlineValidation(string productName, bool success, string productVersion, DateTime dateSaved, int? numberOfConnectionsFailed = null)
        {
            this.ProductType = productName;
            // A true success maps to the shared success constant, and anything else maps to the
            // fail constant.
            this.OnlineResponse = (success ? OnlineValidation.OnlineResponseSuccess : OnlineValidation.OnlineResponseFail);
            this.ProductVersion = productVersion;
            this.DateSaved = new DateTime?(dateSaved);
            // The hash is taken before the machine, project, location and DateValidated values are
            // assigned, so those enter it as empty text. Setting any of them afterwards requires
            // recomputing LibraryHash.
            this.LibraryHash = this.GenerateHash();
            if (numberOfConnectionsFailed != null)
            {
                this.NumberOfConnectionsFailed = numberOfConnectionsFailed;
            }
        }

        public override string GenerateHash()
        {
            // Null fields interpolate as empty text, and the dates are formatted with the current
            // culture. Hashing the same record under another culture can therefore produce a
            // different string.
            string s = $"{this.ProductType}HASH_SALT_PLACEHOLDER{this.HashedMachineId}{this.HashedProjectId}{this.ValidationLocation}{this.OnlineResponse}{this.ProductVersion}{this.DateSaved}{this.DateValidated}";
            // The concatenated string is turned by LogEncryption.ComputeHash into the value that
            // IsError compares with LibraryHash.
            return LogEncryption.ComputeHash(s);
        }
    }
}
