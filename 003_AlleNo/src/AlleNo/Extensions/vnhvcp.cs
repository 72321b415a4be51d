/*
 * Records a machine, project, location and a response string that the constructor sets to one of
 * two static markers, mtfcak or mtfcal, depending on the isDevelopment flag. The constructor seals
 * the hashed fields into uvokmp via ydlido(). ybpqox accepts an entry only when every required
 * field is present, the digest still matches and the response is mtfcak. ybpqoy decides from
 * uvokmo and responseLifetimeSeconds. Entries are looked up through ndddqq by a key built from
 * machine and project id.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Stores information about development mode status.
    /// </summary>
    [vnhvbs("DevStatus")]
    [vnhvbt(false)]
    internal class vnhvcp : vnhvbr<vnhvcp>
    {
        /// <summary>
        /// Set once in the static constructor and used as a number of seconds added to uvokmo in
        /// ybpqoy.
        /// </summary>
        private static readonly int responseLifetimeSeconds;

        public static readonly string mtfcak;

        public static readonly string mtfcal;

        private string machineId;

        private string projectId;

        private string location;

        private string response;

        [JsonProperty("MachineId")]
        public string dgyfcl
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
        public string dgyfcm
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
        public string dgyfcn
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
        public string dgyfco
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

        /// <summary>
        /// Joins machine id and project id with the separator from yspvfh(48286). An entry whose id
        /// fields change therefore gets a different key.
        /// </summary>
        [JsonIgnore]
        public override string xoicei => dgyfcl + vnhvdu.yspvfh(48286) + dgyfcm;

        [JsonIgnore]
        public override bool ybpqoy
        {
            get
            {
                DateTime? dateTime = uvokmo;
                if (dateTime.HasValue)
                {
                    // A non-null response other than mtfcal returns uvokmt when it equals mtfcak,
                    // and otherwise the yspvfk(1)-based result. The time window below applies only
                    // to a null or mtfcal response.
                    if (dgyfco != null && !(dgyfco == mtfcal))
                    {
                        if (!(dgyfco != mtfcak))
                        {
                            return uvokmt;
                        }
                        return vnhvdv.yspvfk(1) != 0;
                    }
                    DateTime? dateTime2 = uvokmo;
                    // Adds responseLifetimeSeconds to uvokmo and then compares the sum with
                    // DateTime.UtcNow. uvokmo is thus treated as a UTC time, and the result is
                    // true once that window has passed.
                    DateTime? dateTime3 = ((!dateTime2.HasValue) ? ((DateTime?)null) : new DateTime?(dateTime2.GetValueOrDefault().AddSeconds(responseLifetimeSeconds)));
                    dateTime = dateTime3;
                    DateTime utcNow = DateTime.UtcNow;
                    if (!dateTime.HasValue)
                    {
                        return vnhvdv.yspvfk(0) != 0;
                    }
                    return dateTime.GetValueOrDefault() < utcNow;
                }
                return vnhvdv.yspvfk(1) != 0;
            }
        }

        [JsonIgnore]
        public override bool ybpqox
        {
            get
            {
                // All conditions must hold, including dgyfco == mtfcak. So an entry built with
                // isDevelopment false always takes the yspvfk(0)-based result, even when its
                // digest matches.
                if (!string.IsNullOrEmpty(uvokml) && !string.IsNullOrEmpty(dgyfco) && !string.IsNullOrEmpty(uvokmm) && uvokmn.HasValue && !string.IsNullOrEmpty(uvokmp) && uvokmp == ydlido() && dgyfco == mtfcak)
                {
                    return vnhvdv.yspvfk(1) != 0;
                }
                return vnhvdv.yspvfk(0) != 0;
            }
        }

        public vnhvcp()
        {
        }

        public vnhvcp(vnhvbi info, bool isDevelopment, string tag, DateTime expiration, string locationOverride = null)
        {
            uvokml = info.xmieuk;
            dgyfcl = info.kkmivm;
            dgyfcm = info.kkmivo;
            dgyfcn = locationOverride ?? info.kkmivq;
            // Only the two static markers are ever assigned here, which is what the equality tests
            // in ybpqoy and ybpqox depend on.
            dgyfco = (isDevelopment ? mtfcak : mtfcal);
            uvokmm = tag;
            uvokmn = expiration;
            uvokmp = ydlido();
        }

        public override string ydlido()
        {
            string format = vnhvdu.yspvfh(48284);
            object[] obj = new object[vnhvdv.yspvfk(17)];
            // dgyfcn is not among the format arguments, so editing the location leaves uvokmp
            // matching. Any of the other listed fields, including uvokmo, changes the digest.
            obj[vnhvdv.yspvfk(0)] = uvokml;
            obj[vnhvdv.yspvfk(1)] = dgyfco;
            obj[vnhvdv.yspvfk(5)] = uvokmm;
            obj[vnhvdv.yspvfk(6)] = dgyfcl;
            obj[vnhvdv.yspvfk(7)] = dgyfcm;
            obj[vnhvdv.yspvfk(8)] = uvokmn;
            obj[vnhvdv.yspvfk(4)] = uvokmo;
            return vnhuzy.ruudnj(string.Format(format, obj));
        }

        internal static vnhvcp ndddqq(string source, vnhvbi info)
        {
            // Builds the lookup key from kkmivm and kkmivo using the separator from yspvfh(48370)
            // and hands it to the base ydlicw loader with source.
            return vnhvbr<vnhvcp>.ydlicw(source, info.kkmivm + vnhvdu.yspvfh(48370) + info.kkmivo);
        }

        static vnhvcp()
        {
            responseLifetimeSeconds = vnhvdv.yspvfk(1053);
            mtfcak = vnhvdu.yspvfh(48344);
            mtfcal = vnhvdu.yspvfh(48341);
        }
    }
}
