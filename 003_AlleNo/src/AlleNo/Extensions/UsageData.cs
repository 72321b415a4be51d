/*
 * Holds per-key API call counts for one usage record and reads stored records for a project back
 * through the generic base class's user-file helpers. The counting methods treat a missing key as
 * zero and create the key on its first increment.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Per-project API call counts persisted for usage reporting
    /// </summary>
    [UsageKey("UsageData")]
    internal class UsageData : UsageData<UsageData>
    {
        [JsonProperty(PropertyName = "ApiCallCounts")]
        public readonly Dictionary<string, int> ApiCallCounts = new Dictionary<string, int>();

        /// <summary>
        /// Prefers every stored record for the project, keeping only those with at least one count;
        /// if that read throws, it falls back to the single-record read. It returns an empty list
        /// when that record is missing or has no counts, and null only when both reads throw.
        /// </summary>
        public static List<UsageData> GetOfflineUsageData(string projectId)
        {
            try
            {
                return UsageData<UsageData>.ReadAllFromUserFile(projectId).Where(x => x.ApiCallCounts.Count > 0).ToList();
            }
            catch { }
            try
            {
                var newUsageData = UsageData<UsageData>.ReadFromUserFile(projectId);
                if (newUsageData != null && newUsageData.ApiCallCounts.Count > 0)
                {
                    return new List<UsageData> { newUsageData };
                }
                return new List<UsageData>();
            }
            catch { }

            return null;
        }

        internal bool HasApiCallCount(string key)
        {
            return ApiCallCounts.ContainsKey(key);
        }

        internal void IncrementApiCallCount(string key)
        {
            // The first increment of a key stores 1, and each later one adds 1.
            if (ApiCallCounts.ContainsKey(key))
            {
                ApiCallCounts[key] = ApiCallCounts[key] + 1;
                return;
            }
            ApiCallCounts[key] = 1;
        }

        internal int GetApiCallCount(string key)
        {
            if (!ApiCallCounts.ContainsKey(key))
            {
                return 0;
            }
            return ApiCallCounts[key];
        }

        internal void ClearApiCallCounts()
        {
            ApiCallCounts.Clear();
        }
    }
}
