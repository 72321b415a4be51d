/*
 * Records one accepted or rejected response for a machine and project pair, and names the entry by
 * MachineId and ProjectId joined by a separator. The constructor copies identity values from a
 * ffeung, stamps ttdjgi with the request date and computes ttdjgk through xmeqjo over every field
 * except Location. uvoowk accepts the entry only when that digest still matches and the response
 * is the accepted value. ttdjgq combines ttdjgj, the response and RefreshSeconds into a time-based
 * flag. Find looks an entry up through luabrk by the same machine and project pairing.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    [ffeunn("DevStatus")]
    [ffeuno(false)]
    internal class DevStatusEntry : ffeunm<DevStatusEntry>
    {
        private static readonly int RefreshSeconds;

        public static readonly string AcceptedResponse;

        public static readonly string RejectedResponse;

        private string machineId;

        private string projectId;

        private string location;

        private string response;

        [JsonProperty("MachineId")]
        public string MachineId
        {
            get
            {
                return machineId;
            }
            set
            {
                machineId = value;
            }
        }

        [JsonProperty("ProjectId")]
        public string ProjectId
        {
            get
            {
                return projectId;
            }
            set
            {
                projectId = value;
            }
        }

        [JsonProperty("Location")]
        public string Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }

        [JsonProperty("Response")]
        public string Response
        {
            get
            {
                return response;
            }
            set
            {
                response = value;
            }
        }
        [JsonIgnore]
        public override string uvoowl => MachineId + ffeupp.oktnyk(54349) + ProjectId;
        [JsonIgnore]
        public override bool ttdjgq
        {
            get
            {
                // An entry with ttdjgj set and a response other than the rejected one skips the
                // timer: an unrecognised response gives the ffeupq.oktnyn(1) fallback, and the
                // accepted one defers to the inherited ttdjgo.
                if (ttdjgj.HasValue && Response != null && Response != RejectedResponse)
                {
                    if (Response != AcceptedResponse)
                    {
                        return ffeupq.oktnyn(1) != 0;
                    }
                    return ttdjgo;
                }
                // Otherwise the flag turns true once RefreshSeconds have passed since ttdjgj,
                // measured against UtcNow. For example, with ttdjgj at 10:00 UTC and an interval
                // of 600 seconds, it is false at 10:05 and true at 10:11. A missing ttdjgj takes
                // the fallback instead.
                DateTime? dateTime = ttdjgj?.AddSeconds(RefreshSeconds);
                DateTime uTCNow = DateTime.UtcNow;
                if (!dateTime.HasValue)
                {
                    return ffeupq.oktnyn(1) != 0;
                }
                return dateTime.GetValueOrDefault() < uTCNow;
            }
        }

        [JsonIgnore]
        public override bool uvoowk
        {
            get
            {
                // An intact entry that holds the rejected response fails here just like one whose
                // digest no longer matches, so this property alone cannot tell the two apart.
                if (!string.IsNullOrEmpty(ttdjgg) && !string.IsNullOrEmpty(Response) && !string.IsNullOrEmpty(ttdjgh) && ttdjgi.HasValue && !string.IsNullOrEmpty(ttdjgk) && ttdjgk == xmeqjo())
                {
                    return Response == AcceptedResponse;
                }
                return ffeupq.oktnyn(0) != 0;
            }
        }

        public DevStatusEntry()
        {
        }

        public DevStatusEntry(ffeung info, bool accepted, string endpoint, DateTime requestDate, string locationOverride = null)
        {
            ttdjgg = info.xunlhy;
            MachineId = info.vexxkb;
            ProjectId = info.vexxkd;
            // Location is not fed into xmeqjo, so it can change without breaking the digest.
            Location = locationOverride ?? info.vexxkf;
            Response = (accepted ? AcceptedResponse : RejectedResponse);
            ttdjgh = endpoint;
            ttdjgi = requestDate;
            ttdjgk = xmeqjo();
        }

        public override string xmeqjo()
        {
            string format = ffeupp.oktnyk(54387);
            // Slots not assigned below stay null, and string.Format renders them empty. The slots
            // the format string reads decide what enters the digest, so the indices and the format
            // must change together.
            object[] args = new object[ffeupq.oktnyn(17)];
            args[ffeupq.oktnyn(0)] = ttdjgg;
            args[ffeupq.oktnyn(1)] = Response;
            args[ffeupq.oktnyn(5)] = ttdjgh;
            args[ffeupq.oktnyn(6)] = MachineId;
            args[ffeupq.oktnyn(7)] = ProjectId;
            args[ffeupq.oktnyn(8)] = ttdjgi;
            args[ffeupq.oktnyn(4)] = ttdjgj;
            string input = string.Format(format, args);
            return ffeumc.gemhiq(input);
        }

        internal static DevStatusEntry Find(string key, ffeung info)
        {
            // The lookup name joins vexxkb and vexxkd in the same order in which uvoowl joins
            // MachineId and ProjectId, which the constructor fills from those two members.
            return luabrk(key, info.vexxkb + ffeupp.oktnyk(54373) + info.vexxkd);
        }

        static DevStatusEntry()
        {
            RefreshSeconds = ffeupq.oktnyn(1052);
            AcceptedResponse = ffeupp.oktnyk(54379);
            RejectedResponse = ffeupp.oktnyk(54376);
        }
    }
}
