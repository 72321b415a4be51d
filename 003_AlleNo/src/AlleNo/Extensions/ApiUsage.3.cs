/*
 * Holds a list of usage records together with product and license identifiers, and signs them with
 * a hash so that a loaded copy can be checked. The three-argument constructor fills the fields and
 * then stores BuildSignatureCode's result in AppliedSignature. IsValid later recomputes that hash
 * and compares the two. Changing a signed field after construction, or reordering Records, makes
 * IsValid false until AppliedSignature is rebuilt.
 */
using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Text;

namespace AlleNo.Extensions
{
    [InternalApiFile("ApiUsage")]
    [CacheProtected(true)]
    internal class ApiUsage : PayLoad<ApiUsage>
    {
        [JsonProperty("ApiUsageDataList")]
        public List<ApiUsageData> Records { get; set; }

        [JsonIgnore]
        public override bool IsValid
        {
            get
            {
                // Valid only when both identifiers are non-empty, at least one record exists, a
                // signature is present and it equals a freshly computed hash; an empty record list
                // is invalid even when signed.
                if (!string.IsNullOrEmpty(ProductID) && !string.IsNullOrEmpty(LicenseKey))
                {
                    if (Records is not null && Records.Count > 0)
                    {
                        if (AppliedSignature is not null)
                        {
                            return AppliedSignature == BuildSignatureCode();
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The default tag comes from local time at construction. The pattern has three y's, so the
        /// year is written with at least three digits, and hh is the 12-hour clock with no AM/PM
        /// marker.
        /// </summary>
        private string refTag = DateTime.Now.ToString("ddMMyyy hh:mm:ss ffffff");

        /// <summary>
        /// Eg ddMMyyy hh:mm:ss ffffff
        /// </summary>
        [JsonIgnore]
        public override string RefTag { get => refTag; set => refTag = value; }

        public ApiUsage() { }
        public ApiUsage(string productId, string licenseKey, List<ApiUsageData>? records)
        {
            RefTag = DateTime.Now.ToString("ddMMyyy hh:mm:ss ffffff");
            ProductID = productId;
            LicenseKey = licenseKey;
            Records = records;
            AppliedSignature = BuildSignatureCode();
        }

        public override string BuildSignatureCode()
        {

            // Each record adds its Date and then its Signature in list order, so reordering
            // records changes the hash; a null list adds nothing.
            var b = new StringBuilder();
            if (Records is not null)
            {
                foreach (var stat in Records)
                {
                    b.Append(stat.Date);
                    b.Append(stat.Signature);
                }
            }

            b.Append(ProductID);
            b.Append(LicenseKey);
            b.Append(ExpireTime);
            b.Append(SignedDateTime);

            return HashHelper.Hash(b.ToString());
        }

    }
}
