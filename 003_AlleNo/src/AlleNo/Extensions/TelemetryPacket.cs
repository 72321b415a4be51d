/*
 * Holds a batch of usage events with the sender machine id and product version, sealed by an
 * integrity value that yuxxbj derives from every event and field. The full constructor sets hfjxtx
 * and hfjxty and computes hfjxua last, so the value covers the finished entry. xktfkd later
 * recomputes that value and compares it. Each instance gets a lease id when it is created, exposed
 * through mcasco. ReadAll returns the cached packets from the base type's loader and then prunes
 * old packet files from disk.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Telemetry packet holding usage events, the sender machine id and the
    /// product version, protected by an integrity value.
    /// </summary>
    [ldygwi("Telemetry")]
    [ldygwj(false)]
    internal class TelemetryPacket : ldygwh<TelemetryPacket>
    {
        /// <summary>Events to deliver.</summary>
        [JsonProperty("TelemetryEvents")]
        public List<ldygwe>? Events { get; set; }
        /// <summary>Sender machine id.</summary>
        [JsonProperty("MachineId")]
        public string? MachineId { get; set; }
        /// <summary>Product version from the host application.</summary>
        [JsonProperty("ProductVersion")]
        public string? ProductVersion { get; set; }

        /// <summary>
        /// The initializer runs for both constructors, including the parameterless one used when
        /// loading, so each instance starts with a fresh lease id that mcasco's setter can replace.
        /// </summary>
        private string leaseId = NewLeaseId();

        private static string NewLeaseId()
        {
            // Despite the name, this holds a local DateTime, which is formatted together with a
            // slice of a new GUID.
            var timestampUnixMills = DateTime.Now;
            var guid = Guid.NewGuid();
            var nonce = guid.ToString(ldygyk.efufkr(18949)).Substring(0, ldygyl.efufku(28));
            return string.Format(ldygyk.efufkr(19003), timestampUnixMills, nonce);
        }

        public TelemetryPacket() { }

        public TelemetryPacket(List<ldygwe> events, string machineId, string productVersion)
        {
            Events = events;
            MachineId = machineId;
            ProductVersion = productVersion;
            hfjxtx = ldygyk.efufkr(18983);
            // hfjxty is set to the current UTC time moved forward by efufkx(7) days, not to the
            // moment of creation.
            hfjxty = (DateTime?)DateTime.UtcNow.AddDays(ldygyl.efufkx(7));
            // Computed after every other field is assigned; changing any covered field afterwards
            // makes xktfkd false until hfjxua is recomputed.
            hfjxua = yuxxbj();
        }

        /// <summary>Integrity value computed from the events and the packet's fields.</summary>
        public override string yuxxbj()
        {
            var dataSb = new StringBuilder();
            if (Events != null)
            {
                foreach (var ev in Events)
                {
                    dataSb.Append(ev.tpvfkt);
                    dataSb.Append(ev.tpvfku);
                    dataSb.Append(ev.tpvfkw.Ticks);
                    if (ev.tpvfkv != null)
                    {
                        // Properties are sorted by key so the text, and with it the integrity
                        // value, does not depend on the dictionary's enumeration order.
                        foreach (var p in ev.tpvfkv.OrderBy(kv => kv.Key))
                        {
                            dataSb.Append(p.Key);
                            // A null property value appends nothing, so it yields the same text as
                            // an empty string value under the same key.
                            dataSb.Append(p.Value?.ToString());
                        }
                    }
                }
            }
            dataSb.Append(MachineId);
            dataSb.Append(ProductVersion);
            dataSb.Append(hfjxtw);
            dataSb.Append(hfjxtx);
            dataSb.Append((object?) hfjxty);
            dataSb.Append((object?) hfjxtz);
            return ldygux.jfglwe(dataSb.ToString());
        }

        /// <summary>True when there are events and the integrity value matches.</summary>
        [JsonIgnore]
        public override bool xktfkd
        {
            get
            {
                if (Events is null)
                {
                    return false;
                }
                else
                {
                    // An empty event list counts as invalid even when its integrity value would
                    // match.
                    if (Events.Count > 0)
                    {
                        if (hfjxua is not null)
                        {
                            return hfjxua == yuxxbj();
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>Lease id created with the packet.</summary>
        [JsonIgnore]
        public override string mcasco
        {
            get => leaseId;
            set => leaseId = value;
        }

        /// <summary>
        /// Loads all cached packets, then deletes stale packet files.
        /// </summary>
        public static List<TelemetryPacket> ReadAll()
        {
            // Packets are loaded before pruning, so the returned list can include packets whose
            // files are deleted right afterwards.
            var items = kckctj();
            DeleteStalePackets();
            return items;
        }

        private static void DeleteStalePackets()
        {
            string lzsbbx;
            List<string> packetPaths;
            try
            {
                lzsbbx = ldygve.swrdio(ldygyk.efufkr(19017));
                // The loop body runs once: it either returns when the folder is missing or breaks
                // after collecting the file names with the matching ending.
                while (true)
                {
                    if (!Directory.Exists(lzsbbx))
                        return;
                    packetPaths = Directory.GetFiles(lzsbbx)
                        .Where(alfppq => alfppq.EndsWith(ldygyk.efufkr(19044))).ToList();
                    break;
                }


                foreach (var packetFile in packetPaths)
                {
                    try
                    {
                        var packetInfo = new FileInfo(packetFile);
                        // A file is deleted when its creation time is earlier than the current UTC
                        // time shifted by efufkx(8) days.
                        if (packetInfo.CreationTime < DateTime.UtcNow.AddDays(ldygyl.efufkx(8)))
                        {
                            File.Delete(packetFile); ;
                        }
                    }
                    catch (Exception)
                    {
                        // A file that fails here is skipped so the remaining files are still
                        // tried; a failure outside this loop ends the cleanup without an error.
                        continue;
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }
    }
}
