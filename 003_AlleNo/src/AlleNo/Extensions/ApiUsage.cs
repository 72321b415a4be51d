/*
 * Stores the API class and member names in use under a serial number and key type, signed with a
 * SHA hash over those names and the license fields. Hash is the local time to the minute, so
 * instances created in the same minute share it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{

    [LicenseFile("ApiUsage")]
    [NeverSign(true)]
    internal class ApiUsage : BaseSignedRestrictions<ApiUsage>
    {
        [JsonProperty("ApiUsageDataList")]
        public List<ApiUsageData> ApiUsageDataList { get; set; }

        [JsonIgnore]
        public override string Hash { get; set; } = DateTime.Now.ToString("yyyy-MM-ddTHH:mm");

        [JsonIgnore]
        public override bool Valid
        {
            get
            {
                // Valid requires a non-empty serial number and key type, at least one usage entry,
                // and a signature matching a fresh hash. An empty list fails even when it is
                // signed.
                if (SerialNumber == null || SerialNumber == "")
                    return false;

                if (KeyType == null || KeyType == "")
                    return false;

                if (ApiUsageDataList?.Count > 0 && Signature != null)
                {
                    return Signature == MakeHashSignature();
                }
                return false;
            }
        }

        public override string MakeHashSignature()
        {
            var usageString = new StringBuilder();
            if (ApiUsageDataList != null)
            {
                foreach (var data in ApiUsageDataList)
                {
                    // Only the two names of each entry are hashed, in list order, so reordering
                    // the list changes the signature.
                    usageString.Append(data.Classname);
                    usageString.Append(data.Memeberame);
                }
            }
            usageString.Append(SerialNumber);
            usageString.Append(KeyType);
            usageString.Append(ExpirationDate);
            usageString.Append(IssueDate);
            return Hasher.CreateShA(usageString.ToString());
        }

        public ApiUsage()
        {
        }

        public ApiUsage(string serialNumber, string keyType, List<ApiUsageData> apiUsageDataList)
        {
            // The constructor sets Hash again at construction time, in the same yyyy-MM-ddTHH:mm
            // form with minute precision.
            Hash = DateTime.Now.ToString("yyyy-MM-ddTHH:mm");
            SerialNumber = serialNumber;
            KeyType = keyType;
            ApiUsageDataList = apiUsageDataList;
            Signature = MakeHashSignature();
        }

    }
}
