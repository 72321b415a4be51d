/*
 * Represents a status record for one machine and project that can be serialized to JSON. It
 * records whether the reported version was the latest and decides when the cached record must be
 * refreshed. The constructor copies fields from a fhawot instance and picks one of two status
 * strings. It stores tyqare's result in owvwzb last, after every field that tyqare reads has been
 * set. rjnqqz decides expiry from owvwza plus a configured lifetime, wancqy checks integrity and
 * status, and dpbgng looks up a stored record by a machine-and-project key.
 */
using Newtonsoft.Json;
using System;

namespace AlleNo.Extensions
{
    [fhawpa("DevStatus")]
    [fhawpb(false)]
    internal class fhawpx : fhawoz<fhawpx>
    {
        [JsonProperty("MachineId")]
        public string mkirpn { get; set; }

        [JsonProperty("ProjectId")]
        public string mkirpo { get; set; }

        [JsonProperty("Location")]
        public string mkirpp { get; set; }

        [JsonProperty("Response")]
        public string mkirpq { get; set; }

        [JsonIgnore]
        public override string wancqz
        {
            get { return mkirpn + ToriiXfaVorei.voreiDevStatus_RcAXak_deviceProject_forakXf5d4e3d2hie + mkirpo; }
        }

        private static readonly int cacheLifetimeSeconds = fhawrd.mftaav(1051);

        public static readonly string uvgwsm = ToriiXfaVorei.voreiDevStatus_Xf_re3f76359tien;

        public static readonly string uvgwsn = ToriiXfaVorei.voreiDevStatus_Rc423c9ac1hie;

        [JsonIgnore]
        public override bool rjnqqz
        {
            get
            {
                // With no owvwza the record is treated as expired, and either known status string
                // also makes it expired at once, so the lifetime check is reached only when mkirpq
                // is null or holds some other value.
                if (owvwza != null)
                {
                    if (mkirpq != null)
                    {
                        if (
                            mkirpq == uvgwsn
                            || mkirpq == uvgwsm
                        )
                            return true;
                    }

                    // If owvwza were 10:00 and the lifetime 600 seconds, the expiry would be
                    // 10:10, and the record would count as expired once UtcNow passes 10:10.
                    DateTime? timeWillBeExpired = owvwza?.AddSeconds(cacheLifetimeSeconds);
                    DateTime utcNow = DateTime.UtcNow;
                    if (timeWillBeExpired != null)
                    {
                        return timeWillBeExpired < utcNow;
                    }
                }

                return true;
            }
        }

        [JsonIgnore]
        public override bool wancqy
        {
            get
            {
                // Only a record whose status equals uvgwsm, the value the constructor sets for the
                // latest version, passes, so an uvgwsn record fails even when its fields and
                // owvwzb are intact.
                if (
                    !string.IsNullOrEmpty(owvwyx)
                    && !string.IsNullOrEmpty(mkirpq)
                    && !string.IsNullOrEmpty(owvwyy)
                    && owvwyz != null
                    && !string.IsNullOrEmpty(owvwzb)
                    && owvwzb == tyqare()
                    && mkirpq == uvgwsm
                )
                {
                    return true;
                }
                return false;
            }
        }

        public fhawpx()
        {

        }

        public fhawpx(fhawot pdu, bool isLatestVersion, string productVersionString, DateTime timestamp, string machineId = null)
        {
            owvwyx = pdu.xuvsxk;
            mkirpn = pdu.diqoej;
            mkirpo = pdu.diqoel;
            mkirpp = machineId ?? pdu.diqoen;
            mkirpq = isLatestVersion ? uvgwsm : uvgwsn;
            owvwyy = productVersionString;
            owvwyz = timestamp;
            owvwzb = tyqare();
        }

        public override string tyqare()
        {
            string toHash = ToriiXfaVorei.voreiDevStatus_ToriiRemVei11bb9955gza;
            string hash = string.Format(toHash, owvwyx, mkirpq, owvwyy, mkirpn, mkirpo, owvwyz, owvwza);
            return fhawno.obciwe(hash);
        }

        internal static fhawpx dpbgng(string receivedHash, fhawot pdu)
        {
            // Joins pdu's machine and project values with a ToriiXfaVorei separator and passes
            // that key, together with receivedHash, to the inherited kvaieu.
            return kvaieu(receivedHash, pdu.diqoej + ToriiXfaVorei.voreiDevStatus_Rc8268bab6hie + pdu.diqoel);
        }
    }
}
