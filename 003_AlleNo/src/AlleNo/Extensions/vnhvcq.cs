/*
 * Batches vnhvbl telemetry events with a machine id and product version, and seals them with a
 * digest stored in uvokmp at construction. ybpqox re-checks that digest. Each instance gets a
 * unique key from the local time and a fresh GUID. tdtder loads every stored batch through the
 * base class and then sweeps the storage directory, deleting old files with a matching suffix.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Stores telemetry events for upload.
    /// </summary>
    [vnhvbs("Telemetry")]
    [vnhvbt(false)]
    internal class vnhvcq : vnhvbr<vnhvcq>
    {
        private List<vnhvbl> telemetryEvents;

        private string machineId;

        private string productVersion;

        /// <summary>
        /// The initializer runs for both constructors, so deserialized instances also receive a
        /// freshly generated key unless the setter replaces it.
        /// </summary>
        private string key = CreateKey();

        [JsonProperty("TelemetryEvents")]
        public List<vnhvbl> jirvod
        {
            get
            {
                return telemetryEvents;
            }
            set
            {
                telemetryEvents = value;
            }
        }

        [JsonProperty("MachineId")]
        public string jirvoe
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

        [JsonProperty("ProductVersion")]
        public string jirvof
        {
            get
            {
                return productVersion;
            }
            set
            {
                productVersion = value;
            }
        }

        [JsonIgnore]
        public override bool ybpqox
        {
            get
            {
                List<vnhvbl> list = jirvod;
                // Unlike vnhvco, uvokml and uvokmm are not required here. A non-empty list and a
                // stored uvokmp are enough to reach the digest comparison.
                if (list != null && list.Count > (vnhvdv.yspvfk(0)) && uvokmp != null)
                {
                    return uvokmp == ydlido();
                }
                return vnhvdv.yspvfk(0) != 0;
            }
        }

        [JsonIgnore]
        public override string xoicei
        {
            get
            {
                return key;
            }
            set
            {
                key = value;
            }
        }

        private static string CreateKey()
        {
            DateTime now = DateTime.Now;
            Guid guid = Guid.NewGuid();
            // The GUID makes keys unique even when two batches are created at the same timestamp.
            // The time is local, not UTC.
            string suffix = guid.ToString(vnhvdu.yspvfh(48388)).Substring(vnhvdv.yspvfk(0), vnhvdv.yspvfk(32));
            return string.Format(vnhvdu.yspvfh(48386), now, suffix);
        }

        /// <summary>
        /// Calculates the hash of all telemetry information.
        /// </summary>
        /// <returns>A hash calculated from all telemetry data stored within this class.</returns>
        public override string ydlido()
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (jirvod != null)
            {
                // For each event, its fields are appended in list order: pxlpvu, pxlpvv, the tick
                // count of pxlpvx, then the pxlpvw entries.
                foreach (vnhvbl telemetryEvent in jirvod)
                {
                    stringBuilder.Append(telemetryEvent.pxlpvu);
                    stringBuilder.Append(telemetryEvent.pxlpvv);
                    stringBuilder.Append(telemetryEvent.pxlpvx.Ticks);
                    if (telemetryEvent.pxlpvw != null)
                    {
                        // Entries are sorted by key so the digest does not depend on the
                        // dictionary's enumeration order. For example, entries b=2 and a=1 always
                        // append as a1b2.
                        foreach (KeyValuePair<string, object> item in from pair in telemetryEvent.pxlpvw
                                                                      orderby pair.Key
                                                                      select pair)
                        {
                            stringBuilder.Append(item.Key);
                            object value = item.Value;
                            // A null value appends nothing, so a null value and an empty-string
                            // value produce the same digest text.
                            stringBuilder.Append((value != null) ? value.ToString() : null);
                        }
                    }
                }
            }
            stringBuilder.Append(jirvoe);
            stringBuilder.Append(jirvof);
            stringBuilder.Append(uvokml);
            stringBuilder.Append(uvokmm);
            stringBuilder.Append(uvokmn);
            stringBuilder.Append(uvokmo);
            return vnhuzy.ruudnj(stringBuilder.ToString());
        }

        public vnhvcq()
        {
        }

        public vnhvcq(List<vnhvbl> events, string machine, string version)
        {
            jirvod = events;
            jirvoe = machine;
            jirvof = version;
            uvokmm = vnhvdu.yspvfh(48501);
            // The expiry is set relative to UTC now and stored in uvokmn before the digest is
            // taken, so the digest covers it.
            uvokmn = DateTime.UtcNow.AddDays(vnhvdv.yspvfn(7));
            uvokmp = ydlido();
        }

        public static List<vnhvcq> tdtder()
        {
            List<vnhvcq> result = vnhvbr<vnhvcq>.ydlicv();
            // Deletion happens after loading, so batches whose files are removed by this sweep are
            // still in the returned list.
            DeleteOldFiles();
            return result;
        }

        private static void DeleteOldFiles()
        {
            try
            {
                string directory = vnhvaf.tcveiw(vnhvdu.yspvfh(48545));
                if (!Directory.Exists(directory))
                {
                    return;
                }
                string[] files = Directory.GetFiles(directory);
                // Only files whose names end with the suffix from yspvfh(48610) are candidates for
                // deletion.
                List<string> list = files.Where((string path) => path.EndsWith(vnhvdu.yspvfh(48610))).ToList();
                foreach (string item in list)
                {
                    // The per-file try lets one failed delete skip that file without stopping the
                    // loop. The outer catch silently ends the sweep on directory errors.
                    try
                    {
                        FileInfo fileInfo = new FileInfo(item);
                        // Compares the file's creation time with UTC now shifted by yspvfn(8)
                        // days.
                        if (fileInfo.CreationTime < DateTime.UtcNow.AddDays(vnhvdv.yspvfn(8)))
                        {
                            File.Delete(item);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }
    }
}
