/*
 * Records whether developer mode was accepted or declined for one machine and project, signed with
 * a hash over its identifying fields. The MachineID constructor copies the product, unique id,
 * project and location, sets Response to one of the two marker strings and signs last. IsValid
 * recomputes that hash and then accepts only the accepted marker. ExpiredDevTime decides when the
 * stored answer must be fetched again. GetCachedDevStatus looks up a cached copy by the same
 * machine+project key that RefTag produces.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    [InternalApiFile("DevStatus")]
    [CacheProtected(false)]
    internal class DevStatus : PayLoad<DevStatus>
    {
        [JsonProperty("MachineId")]
        public string Machineid { get; set; }

        [JsonProperty("ProjectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Where the request came from.
        /// </summary>
        [JsonProperty("Location")]
        public string LocationSource { get; set; }

        /// <summary>
        /// Accepted or declined.
        /// </summary>
        [JsonProperty("Response")]
        public string Response { get; set; }




        /// <summary>
        /// Seconds before a declined or missing response is rechecked.
        /// </summary>
        private static readonly int DevTimeSkewDaily = 600;
        /// <summary>
        /// These are the only Response values the constructor writes; IsValid and ExpiredDevTime
        /// compare against them by exact string match.
        /// </summary>
        public static readonly string DevOk = "ACCEPTED+DEVMODE";
        public static readonly string DevNo = "DECLINED+DEVMODE";


        [JsonIgnore]
        public override string RefTag
        {
            get
            {
                // This is the cache key: Machineid "m1" and ProjectId "p2" give "m1+p2", the same
                // form GetCachedDevStatus builds.
                return $"{Machineid}+{ProjectId}";
            }
        }

        [JsonIgnore]
        public override bool ExpiredDevTime
        {
            get
            {
                // Without SignedDateTime the status always counts as expired. An accepted response
                // defers to the inherited IsExpired. Any other non-null response that is not the
                // declined marker expires at once. A null or declined response is rechecked 600
                // seconds after signing, compared against UtcNow: signed at 10:00:00, it stays
                // unexpired until just after 10:10:00.
                if (SignedDateTime != null)
                {
                    if (Response is not null && Response != DevNo)
                    {
                        if (Response == DevOk)
                        {
                            return IsExpired;
                        }
                        return true;
                    }

                    var dailyTimeRecheck = SignedDateTime?.AddSeconds(DevTimeSkewDaily);
                    var timeNow = DateTime.UtcNow;
                    if (dailyTimeRecheck is null)
                    {
                        return false;
                    }
                    return dailyTimeRecheck < timeNow;

                }
                else
                {
                    return true;
                }
            }
        }

        [JsonIgnore]
        public override bool IsValid
        {
            get
            {
                // Product, response, license key, expiry and signature must all be present and the
                // signature must match before Response is checked, so a correctly signed declined
                // status still yields false.
                if (
                    (!string.IsNullOrEmpty(ProductID))
                    && (!string.IsNullOrEmpty(Response))
                    && (!string.IsNullOrEmpty(LicenseKey))
                    && ExpireTime is not null
                    && (!string.IsNullOrEmpty(AppliedSignature))
                    && ((AppliedSignature == BuildSignatureCode()))
                    )
                {
                    return Response == DevOk;
                }
                else
                {
                    return false;
                }
            }
        }

        public override string BuildSignatureCode()
        {
            // Fields are joined without separators in this order. LocationSource is left out, so
            // changing it does not affect IsValid.
            string deviceStatusString = $"{ProductID}{Response}{LicenseKey}{Machineid}{ProjectId}{ExpireTime}{SignedDateTime}";
            return HashHelper.Hash(deviceStatusString);
        }



        public DevStatus()
        {

        }
        public DevStatus(MachineID machId, bool ok, string licensekey, DateTime expireTime, string? locationposition = null)
        {

            LicenseKey = licensekey;
            ProductID = machId.Product;
            Machineid = machId.Unique;
            ProjectId = machId.Project;
            LocationSource = locationposition ?? machId.Location;
            Response = ok ? DevOk : DevNo;
            ExpireTime = expireTime;
            // Sign it:
            AppliedSignature = BuildSignatureCode();
        }

        /// <summary>
        /// Check status by cache file with directory restriction.
        /// </summary>
        /// <param name="licensekey"></param>
        /// <param name="machIdProjId"></param>
        /// <returns></returns>
        internal static DevStatus? GetCachedDevStatus(string licensekey, MachineID machIdProjId)
        {
            // This key must stay in step with RefTag's Machineid+ProjectId form for cached records
            // to be found.
            return GetCachedRecord(licensekey, machIdProjId.Unique + "+" + machIdProjId.Project);
        }

    }
}
