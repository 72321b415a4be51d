/*
 * Records whether a machine and project pair was approved or denied for an API key, keyed by
 * MachineId and ProjectId. The constructor copies identity from an AssemblyName, then stamps
 * HashId over the filled fields. DataIsValid recomputes that hash and accepts only approved
 * records, while IsExpired keeps denied records current for a fixed period.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    [HelperAttribue("DevStatus")]
    [CompressedStorage(false)]
    internal class DevStatus : HelperBase<DevStatus>
    {
        #region Constants

        /// <summary>
        /// Thirty days in seconds: 30 × 24 × 60 × 60 = 2,592,000.
        /// </summary>
        private static readonly int DeniedValidForSeconds = 30 * 24 * 60 * 60;
        public static readonly string ResponseApproved = "Approved";
        public static readonly string ResponseDenied = "Denied";

        #endregion

        #region Constructors

        public DevStatus()
        {
        }

        public DevStatus(AssemblyName assemblyName, bool isApproved, string apiKey, DateTime expiresOn, string overrideLocation = null)
        {
            ProjectKey = assemblyName.AssemblyKey;
            MachineId = assemblyName.MachineId;
            ProjectId = assemblyName.ProjectId;
            Location = overrideLocation ?? assemblyName.Location;
            Response = isApproved ? ResponseApproved : ResponseDenied;
            ApiKey = apiKey;
            ExpiresOn = expiresOn;
            HashId = GetHashId();
        }
        #endregion

        #region Json Properties

        [JsonProperty("MachineId")]
        public string MachineId { get; set; }

        [JsonProperty("ProjectId")]
        public string ProjectId { get; set; }

        [JsonProperty("Location")]
        public string Location { get; set; }

        [JsonProperty("Response")]
        public string Response { get; set; }

        #endregion

        #region Properties

        [JsonIgnore]
        public override string CacheKey => MachineId + "_" + ProjectId;

        [JsonIgnore]
        public override bool IsExpired
        {
            // A record with no validation date is expired. Approved records defer to
            // DateValidatedExpired, and any other non-null response that is not Denied is expired.
            // A Denied or null response stays current for 30 days after DateValidated, so one
            // validated 31 days ago is expired and one validated 29 days ago is not.
            get
            {
                if (!DateValidated.HasValue)
                {
                    return true;
                }
                if (Response != null && Response != ResponseDenied)
                {
                    if (Response == ResponseApproved)
                    {
                        return DateValidatedExpired;
                    }
                    return true;
                }
                var validUntil = DateValidated?.AddSeconds(DeniedValidForSeconds);
                return validUntil < DateTime.UtcNow;
            }
        }

        [JsonIgnore]
        public override bool DataIsValid
        {
            get
            {
                // Denied records fail here even when their hash matches, so only an Approved
                // status counts as usable data.
                if (!string.IsNullOrEmpty(ProjectKey) &&
                    !string.IsNullOrEmpty(Response) &&
                    !string.IsNullOrEmpty(ApiKey) &&
                    ExpiresOn != null &&
                    !string.IsNullOrEmpty(HashId) && HashId == GetHashId() &&
                    (Response == ResponseApproved))
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region Methods

        public override string GetHashId()
        {
            // Fields are joined without separators in this fixed order, so changing the order or
            // the formatting makes every stored hash stop matching.
            var s = string.Format("{0}{1}{2}{3}{4}{5}{6}", ProjectKey, Response,
                ApiKey, MachineId, ProjectId, ExpiresOn, DateValidated);
            return HashEncryption.GetSHA256(s);
        }

        //Cache Results
        internal static DevStatus ResultCached(string ApiKey, AssemblyName assemblyName)
        {
            // Builds the same MachineId_ProjectId key that CacheKey returns and passes it to the
            // string-keyed overload.
            return ResultCached(ApiKey, assemblyName.MachineId + "_" + assemblyName.ProjectId);
        }
        #endregion
    }
}
