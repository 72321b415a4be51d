/*
 * Holds a batch of per-API usage counts for one project and API key, sealed with a SHA-256 hash of
 * its contents so later edits can be detected. The constructor fills the fields and computes
 * HashId last, because GetHashId reads them. DataIsValid recomputes the hash and compares it with
 * the stored one.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text;

namespace AlleNo.Extensions
{
    [HelperAttribue("ApiUsage")]
    [CompressedStorage(true)]
    internal class ApiUsage : HelperBase<ApiUsage>
    {

        /// <summary>
        /// Creation stamp at minute resolution, used as the cache key, so two instances made in the
        /// same minute get the same key; it is not part of the hash.
        /// </summary>
        string _DateCreated = System.DateTime.Now.ToString("dd-MMM-yyyy-HH-mm");

        public ApiUsage()
        {

        }

        public ApiUsage(string ProjectKey, string ApiKey,
            List<ApiUsageData> ApiUsageDataList)
        {
            _DateCreated = System.DateTime.Now.ToString("dd-MMM-yyyy-HH-mm");
            this.ProjectKey = ProjectKey;
            this.ApiKey = ApiKey;

            this.ApiUsageDataList = ApiUsageDataList;
            this.HashId = GetHashId();
        }

        [JsonProperty("ApiUsageDataList")]
        public List<ApiUsageData> ApiUsageDataList { get; set; }

        [JsonIgnore]
        public override bool DataIsValid
        {
            get
            {
                return ProjectKey != null && ProjectKey != "" && ApiKey != null &&
                    ApiKey != "" && ApiUsageDataList != null &&
                    ApiUsageDataList.Count > 0 && HashId != null &&
                    HashId == GetHashId();
            }
        }

        [JsonIgnore]
        public override string CacheKey { get => _DateCreated; set => _DateCreated = value; }

        /// <summary>
        /// Appends each item's name and count in list order, then the key and date fields, so
        /// reordering the list changes the hash.
        /// </summary>
        public override string GetHashId()
        {
            var sb = new StringBuilder();
            if (ApiUsageDataList != null)
            {
                foreach (var item in ApiUsageDataList)
                {
                    sb.Append(item.ApiName);
                    sb.Append(item.UsageCount);
                }
            }
            sb.Append(ProjectKey);
            sb.Append(ApiKey);
            sb.Append(ExpiresOn);
            sb.Append(DateValidated);
            return HashEncryption.GetSHA256(sb.ToString());
        }

    }
}
