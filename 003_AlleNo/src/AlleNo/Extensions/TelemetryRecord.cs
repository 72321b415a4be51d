/*
 * Bundles a list of esasbj events with MachineId and ProductVersion under a storage key built from
 * a timestamp and a Guid fragment. The constructor seals the record by storing the result of
 * xbvktv in kfwvlg, and yjtkkq checks that value later. LoadAll reads all stored records through
 * npjvty and then deletes old files from the storage directory, ignoring any I/O errors along the
 * way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
namespace AlleNo.Extensions
{
    [esasbn("Telemetry")]
    [esasbo(false)]
    internal class TelemetryRecord : esasbm<TelemetryRecord>
    {
        [JsonProperty("TelemetryEvents")]
        public List<esasbj> TelemetryEvents { get; set; }
        [JsonProperty("MachineId")]
        public string MachineId { get; set; }
        [JsonProperty("ProductVersion")]
        public string ProductVersion { get; set; }

        [JsonIgnore]
        public override bool yjtkkq => TelemetryEvents is not null && TelemetryEvents.Count > 0 && kfwvlg is null == false && kfwvlg == xbvktv();
        [JsonIgnore]
        public override string yjtkks
        {
            get => storageKey;
            set => storageKey = value;
        }
        private static string CreateStorageKey()
        {
            var now = DateTime.Now;
            Guid guid = Guid.NewGuid();
            // The random Guid fragment keeps apart the keys of records created at the same
            // instant.
            string shortGuid = guid.ToString(esasdp.repwcw(11691)).Substring(esasdq.repwcz(0), esasdq.repwcz(28));
            return string.Format(esasdp.repwcw(11693), now, shortGuid);
        }
        /// <summary>
        /// Runs for every instance, including those built by the parameterless constructor, so each
        /// record gets its own key unless yjtkks is later set.
        /// </summary>
        private string storageKey = CreateStorageKey();
        public TelemetryRecord() { }
        public TelemetryRecord(List<esasbj> events, string machineId,
            string productVersion)
        {
            TelemetryEvents = events;
            MachineId = machineId;
            ProductVersion = productVersion;
            kfwvld = esasdp.repwcw(11657);
            kfwvle = DateTime.UtcNow.AddDays(esasdq.repwdc(7));
            kfwvlg = xbvktv();
        }

        public static List<TelemetryRecord> LoadAll()
        {
            var records = esasbm<TelemetryRecord>.npjvty();
            // Records are read before the cleanup runs, so files deleted here still appear in the
            // returned list.
            DeleteOldFiles();
            return records;
        }

        private static void DeleteOldFiles()
        {
            try
            {
                string directory = esasai.bnkatk(esasdp.repwcw(11679));
                if (!Directory.Exists(directory))
                {
                    return;
                }
                List<string> files =
                    Directory.GetFiles(directory).Where(path => path.EndsWith(esasdp.repwcw(11316))).ToList();

                foreach (string file in files)
                {
                    // The inner catch skips a file that cannot be deleted and lets the loop go on.
                    // The outer catch lets LoadAll return even when the directory cannot be
                    // listed.
                    try
                    {
                        var fileInfo = new FileInfo(file);
                        // Only files ending in the repwcw(11316) suffix, and created before UtcNow
                        // shifted by repwdc(8) days, are removed.
                        if (fileInfo.CreationTime < DateTime.UtcNow.AddDays(esasdq.repwdc(8)))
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

        public override string xbvktv()
        {
            StringBuilder builder = new StringBuilder();
            if (TelemetryEvents is not null)
            {
                foreach (esasbj telemetryEvent in TelemetryEvents)
                {
                    builder.Append(telemetryEvent.txsaaw);
                    builder.Append(telemetryEvent.txsaax);
                    // Ticks adds the time as an exact integer, without depending on
                    // culture-specific date formatting.
                    builder.Append(telemetryEvent.txsaaz.Ticks);
                    // An event without txsaay adds only its first three values.
                    if (telemetryEvent.txsaay is null)
                    {
                        continue;
                    }

                    // Sorting by key makes the result independent of the order in which the
                    // entries are enumerated.
                    foreach (var keyValuePair in
                             from entry in telemetryEvent.txsaay
                             orderby entry.Key
                             select entry)
                    {
                        builder.Append(keyValuePair.Key);
                        builder.Append(keyValuePair.Value);
                    }
                }
            }

            // Record-level fields come after all events, so changing this order changes the
            // result.
            builder.Append(MachineId);
            builder.Append(ProductVersion);
            builder.Append(kfwvlc);
            builder.Append(kfwvld);
            builder.Append(kfwvle);
            builder.Append(kfwvlf);
            return esasab.lcgome(builder.ToString());
        }
    }
}
