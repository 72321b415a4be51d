/*
 * Records whether a machine and project pair reported success, as a signed cache entry keyed by
 * machine id, a separator string and project id. The constructor copies fields from an imbfot
 * status. It sets Response to the marker lihkdt when isOK is true and to lihkdu otherwise, then
 * signs with yluerf. yluerf fills a template with the signed fields and passes the result to
 * imbfnp.usonjp. vjcabq accepts only correctly signed entries whose Response is lihkdt. teejxs
 * decides expiry from teejxl and Response.
 */
using AlleNo;
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    [imbfpa("DevStatus")]
    [imbfpb(false)]
    internal class imbfpx : imbfoz<imbfpx>
    {
        public static readonly string lihkdt = imbfrc.jichon(44693);
        public static readonly string lihkdu = imbfrc.jichon(44673);
        /// <summary>
        /// This is the number of seconds added to teejxl in teejxs to get the expiry time of an
        /// entry that is unconfirmed or failed.
        /// </summary>
        private static readonly int expirySeconds = imbfrd.jichoq(1051);
        private string machineId;
        private string projectId;
        private string location;
        private string response;

        [JsonProperty("MachineId")]
        public string dluvcx
        {
            get => machineId;
            set => machineId = value;
        }

        [JsonProperty("ProjectId")]
        public string dluvcy
        {
            get => projectId;
            set => projectId = value;
        }

        [JsonProperty("Location")]
        public string dluvcz
        {
            get => location;
            set => location = value;
        }

        [JsonProperty("Response")]
        public string dluvda
        {
            get => response;
            set => response = value;
        }

        [JsonIgnore]
        public override string vjcabr => dluvcx + imbfrc.jichon(44782) + dluvcy;

        [JsonIgnore]
        public override bool teejxs
        {
            get
            {
                // If teejxl is missing, the entry counts as expired. If Response is lihkdt, the
                // result comes from teejxq. Any other non-null value except lihkdu also counts as
                // expired. A null Response or lihkdu falls through to the time check below.
                if (teejxl.HasValue)
                {
                    if (dluvda != null)
                    {
                        if (dluvda != lihkdu)
                        {
                            if (dluvda == lihkdt)
                            {
                                return teejxq;
                            }
                            return true;
                        }
                    }

                    DateTime? expiryTime = teejxl?.AddSeconds(expirySeconds);
                    DateTime now = DateTime.UtcNow;
                    if (expiryTime == null)
                    {
                        return false;
                    }
                    // The entry expires once teejxl plus expirySeconds is earlier than UtcNow. For
                    // example, with 60 seconds, an entry stamped at 10:00:00 has expired by
                    // 10:00:01 past the minute.
                    return expiryTime < now;
                }
                return true;
            }
        }

        [JsonIgnore]
        public override bool vjcabq
        {
            get
            {
                // Every signed field must be present and the signature must match. The response
                // must also be the success marker, so a failed status never validates.
                if (!string.IsNullOrEmpty(teejxi) && !string.IsNullOrEmpty(dluvda) && !string.IsNullOrEmpty(teejxj) && teejxk.HasValue && !string.IsNullOrEmpty(teejxm) && teejxm == yluerf() && dluvda == lihkdt)
                {
                    return true;
                }
                return false;
            }
        }

        public imbfpx() { }

        public imbfpx(imbfot status, bool isOK, string title, DateTime when, string location = null)
        {
            teejxi = status.wvhslp;
            dluvcx = status.cdhmav;
            dluvcy = status.cdhmax;
            // An explicit location takes precedence, and the status location is used only when
            // none is passed.
            dluvcz = location ?? status.cdhmaz;
            dluvda = isOK ? lihkdt : lihkdu;
            teejxj = title;
            teejxk = when;
            teejxm = yluerf();
        }


        public override string yluerf()
        {
            string rawSigMaterial = imbfrc.jichon(44747);
            // The template's placeholder order follows the argument order, from teejxi at {0} to
            // teejxl at {6}. Changing either the template or this order changes every signature.
            string value = string.Format(rawSigMaterial, teejxi, dluvda, teejxj, dluvcx, dluvcy, teejxk, teejxl);
            return imbfnp.usonjp(value);
        }

        internal static imbfpx sxwxfp(string cacheKey, imbfot status)
        {
            // Looks the entry up through xpbeqe, using a key made of the status machine id and
            // project id joined by a string.
            return xpbeqe(cacheKey, status.cdhmav + imbfrc.jichon(44696) + status.cdhmax);
        }
    }
}
