/*
 * Records an active or inactive response for one machine and project. The constructor copies
 * identifiers from an nknuti and maps isActive to ActiveResponse or InactiveResponse. It then
 * stamps oemioy and saves wrefng() in oemipa. oemipf accepts the record only when every required
 * field is set and oemipa still matches a fresh wrefng(); it then reports whether Response is
 * ActiveResponse. oemipg decides from Response, and from oemioz plus CacheSeconds. Find looks up a
 * record in a partition using info.lemjpi and info.lemjpk joined by a separator string.
 */
using Newtonsoft.Json;
using System;
namespace AlleNo.Extensions
{
    [nknutp("DevStatus")]
    [nknutq(false)]
    internal class DevStatusRecord : nknuto<DevStatusRecord>
    {
        private static readonly int CacheSeconds;
        public static readonly string ActiveResponse;
        public static readonly string InactiveResponse;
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
        public override string oemiph
        {
            get
            {
                // MachineId and ProjectId are joined with a separator string; a null part adds
                // nothing to the key.
                return MachineId + nknuvr.gpkltt(23865) + ProjectId;
            }
        }
        [JsonIgnore]
        public override bool oemipg
        {
            get
            {
                DateTime? dateTime = oemioz;
                // Without oemioz, the result comes from nknuvs.gpkltw(1).
                if (dateTime.HasValue)
                {
                    // A Response that is neither null nor InactiveResponse decides the result
                    // alone: ActiveResponse yields oemipe, and any other text yields
                    // nknuvs.gpkltw(1).
                    if (Response != null && Response != InactiveResponse)
                    {
                        if (Response == ActiveResponse)
                        {
                            return oemipe;
                        }
                        return nknuvs.gpkltw(1) != 0;
                    }
                    // A null or inactive Response becomes true once oemioz plus CacheSeconds is
                    // before UtcNow. For example, if CacheSeconds were 60 and oemioz were 10:00,
                    // the result turns true after 10:01.
                    DateTime? value = oemioz;
                    DateTime? expiry = value.HasValue ? new DateTime?(value.GetValueOrDefault().AddSeconds(CacheSeconds)) : default(DateTime?);
                    DateTime now = DateTime.UtcNow;
                    if (!expiry.HasValue)
                    {
                        return nknuvs.gpkltw(0) != 0;
                    }
                    return expiry.GetValueOrDefault() < now;
                }
                return nknuvs.gpkltw(1) != 0;
            }
        }
        [JsonIgnore]
        public override bool oemipf
        {
            get
            {
                // All six conditions must hold. Changing Response, the identifiers or oemioy after
                // construction breaks the oemipa match, and the result falls back to
                // nknuvs.gpkltw(0).
                if (!string.IsNullOrEmpty(oemiow) && !string.IsNullOrEmpty(Response) && !string.IsNullOrEmpty(oemiox) && oemioy.HasValue && !string.IsNullOrEmpty(oemipa) && oemipa == wrefng())
                {
                    return Response == ActiveResponse;
                }
                return nknuvs.gpkltw(0) != 0;
            }
        }
        public DevStatusRecord()
        {
        }
        public DevStatusRecord(nknuti info, bool isActive, string state, DateTime timestamp, string location = null)
        {
            oemiow = info.wreptr;
            MachineId = info.lemjpi;
            ProjectId = info.lemjpk;
            string text = location;
            // Only a null location falls back to info.lemjpm; an empty string is kept as given.
            if (location == null)
            {
                text = info.lemjpm;
            }
            Location = text;
            Response = ((!isActive) ? InactiveResponse : ActiveResponse);
            oemiox = state;
            oemioy = timestamp;
            oemipa = wrefng();
        }
        public override string wrefng()
        {
            // Every argument, including oemioz, feeds the value compared in oemipf.
            string text = string.Format(nknuvr.gpkltt(23871), oemiow, Response, oemiox, MachineId, ProjectId, oemioy, oemioz);
            return nknusd.vespjl(text);
        }
        internal static DevStatusRecord Find(string partition, nknuti info)
        {
            return nknuto<DevStatusRecord>.naelqw(partition, info.lemjpi + nknuvr.gpkltt(23825) + info.lemjpk);
        }
        /// <summary>
        /// The static constructor runs before any instance is created, so ActiveResponse and
        /// InactiveResponse are set before the instance constructor assigns one of them to
        /// Response.
        /// </summary>
        static DevStatusRecord()
        {
            CacheSeconds = nknuvs.gpkltw(1051);
            InactiveResponse = nknuvr.gpkltt(23831);
            ActiveResponse = nknuvr.gpkltt(23835);
        }
    }
}
