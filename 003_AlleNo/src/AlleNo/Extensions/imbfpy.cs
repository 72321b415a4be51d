/*
 * Batches telemetry events with a machine id and product version into one signed cache entry. Each
 * entry gets a fresh key built from local time and part of a new GUID. The constructor sets a
 * fixed title, sets teejxk to UtcNow plus imbfrd.jichot(7) days, and signs. yluerf covers every
 * event's fields, including its properties sorted by key. xxjpuf loads all entries through xpbeqd,
 * then deletes old files with a given ending from a cache folder and ignores any error.
 */
using AlleNo;
using System.Collections.Generic;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace AlleNo.Extensions
{
    [imbfpa("Telemetry")]
    [imbfpb(false)]
    internal class imbfpy : imbfoz<imbfpy>
    {
        /// <summary>
        /// The field initializer runs for both constructors, so every instance starts with a new
        /// key. The vjcabr setter can replace it.
        /// </summary>
        private string storageKey = CreateStorageKey();
        private List<imbfow> events;
        private string machineId;
        private string productVersion;

        [JsonProperty("TelemetryEvents")]
        public List<imbfow> qgkjqd
        {
            get => events;
            set => events = value;
        }

        [JsonProperty("MachineId")]
        public string qgkjqe
        {
            get => machineId;
            set => machineId = value;
        }

        [JsonProperty("ProductVersion")]
        public string qgkjqf
        {
            get => productVersion;
            set => productVersion = value;
        }

        [JsonIgnore]
        public override bool vjcabq
        {
            get
            {
                // Unlike the other entries, validity does not check the title. A non-empty event
                // list and a matching signature are enough.
                if (qgkjqd != null && qgkjqd.Count > 0 && teejxm != null && teejxm == yluerf())
                {
                    return true;
                }
                return false;
            }
        }

        [JsonIgnore]
        public override string vjcabr
        {
            get => storageKey;
            set => storageKey = value;
        }


        private static string CreateStorageKey()
        {
            DateTime now = DateTime.Now;
            Guid guid = Guid.NewGuid();
            // Part of a new GUID is appended so that two entries created at the same moment still
            // get different keys.
            string text = guid.ToString(imbfrc.jichon(23553)).Substring(0, imbfrd.jichoq(28));
            return string.Format(imbfrc.jichon(23555), now, text);
        }

        public imbfpy()
        {
        }

        public imbfpy(List<imbfow> items, string machineId, string productVersion)
        {
            qgkjqd = items;
            qgkjqe = machineId;
            qgkjqf = productVersion;
            teejxj = imbfrc.jichon(23791);
            teejxk = DateTime.UtcNow.AddDays(imbfrd.jichot(7));
            teejxm = yluerf();
        }

        public override string yluerf()
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (qgkjqd != null)
            {
                foreach (imbfow item in qgkjqd)
                {
                    stringBuilder.Append(item.kjrdvj);
                    stringBuilder.Append(item.kjrdvk);
                    // The timestamp is added as raw ticks, so the signed text does not depend on
                    // culture date formatting.
                    stringBuilder.Append(item.kjrdvm.Ticks);
                    if (item.kjrdvl != null)
                    {
                        // Sorting by key makes the same property set produce the same signature
                        // whatever order the dictionary holds it in.
                        foreach (KeyValuePair<string, object> item2 in from pair in item.kjrdvl
                                                                       orderby pair.Key
                                                                       select pair)
                        {
                            stringBuilder.Append(item2.Key);
                            // A null value appends nothing, so a null value and an empty string
                            // sign identically.
                            stringBuilder.Append(item2.Value?.ToString());
                        }
                    }
                }
            }
            stringBuilder.Append(qgkjqe);
            stringBuilder.Append(qgkjqf);
            stringBuilder.Append(teejxi);
            stringBuilder.Append(teejxj);
            stringBuilder.Append(teejxk);
            stringBuilder.Append(teejxl);
            return imbfnp.usonjp(stringBuilder.ToString());
        }

        public static List<imbfpy> xxjpuf()
        {
            List<imbfpy> results = xpbeqd();
            // The cleanup runs after the load, so the loaded list is returned regardless of what
            // gets deleted.
            DeleteOldCacheFiles();
            return results;
        }

        private static void DeleteOldCacheFiles()
        {
            try
            {
                string cachePath = imbfnw.qbucdz(imbfrc.jichon(23765));
                if (!Directory.Exists(cachePath))
                    return;

                List<string> oldCache = Directory.GetFiles(cachePath)
                    .Where(x => x.EndsWith(imbfrc.jichon(23715)))
                    .ToList();

                foreach (var file in oldCache)
                {
                    // Each file has its own try block, so one failed delete does not stop the
                    // rest. The outer try ends the cleanup silently on any folder-level error.
                    try
                    {
                        var fi = new FileInfo(file);
                        // A file is deleted when its creation time is earlier than UtcNow shifted
                        // by imbfrd.jichot(8) days.
                        if (fi.CreationTime < DateTime.UtcNow.AddDays(imbfrd.jichot(8)))
                        {
                            File.Delete(file);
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
