/*
 * Batches ffeunj telemetry events with a machine id and product version, and seals them with a
 * digest. The constructor sets a fixed ttdjgh, puts ttdjgi some days after the current UTC time
 * and then computes ttdjgk through xmeqjo; uvoowk recomputes that digest and compares. Each
 * instance is named by CreateEntryName, which mixes local time with part of a fresh GUID.
 * LoadPending gathers entries through luabrj, and only then removes suffix-matched files older
 * than a day-based cutoff from a folder resolved by ffeumj.odmolg.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    [ffeunn("Telemetry")]
    [ffeuno(false)]
    internal class TelemetryEntry : ffeunm<TelemetryEntry>
    {
        private List<ffeunj> telemetryEvents;

        private string machineId;

        private string productVersion;

        [JsonProperty("TelemetryEvents")]
        public List<ffeunj> TelemetryEvents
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

        [JsonProperty("ProductVersion")]
        public string ProductVersion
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
        public override bool uvoowk
        {
            get
            {
                // Only a list longer than ffeupq.oktnyn(0) with a stored digest is checked; an
                // empty or missing list takes the fallback even if the digest would match.
                if (TelemetryEvents != null && TelemetryEvents.Count > ffeupq.oktnyn(0) && ttdjgk != null)
                {
                    return ttdjgk == xmeqjo();
                }
                return ffeupq.oktnyn(0) != 0;
            }
        }

        [JsonIgnore]
        public override string uvoowl
        {
            get
            {
                return entryName;
            }
            set
            {
                entryName = value;
            }
        }

        private static string CreateEntryName()
        {
            DateTime now = DateTime.Now;
            // The GUID fragment keeps names distinct when two entries are created within the same
            // clock tick.
            string arg = Guid.NewGuid().ToString(ffeupp.oktnyk(15622)).Substring(ffeupq.oktnyn(0), ffeupq.oktnyn(32));
            return string.Format(ffeupp.oktnyk(15620), now, arg);
        }

        public override string xmeqjo()
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (TelemetryEvents != null)
            {
                foreach (ffeunj item in TelemetryEvents)
                {
                    stringBuilder.Append(item.kxoxmr);
                    stringBuilder.Append(item.kxoxms);
                    // Ticks give a culture-independent number, so the digest text for event times
                    // does not vary with regional settings.
                    stringBuilder.Append(item.kxoxmu.Ticks);
                    if (item.kxoxmt != null)
                    {
                        // Sorting by key makes the digest independent of the dictionary's
                        // enumeration order; for example, {b:2, a:1} and {a:1, b:2} both add the
                        // text a1b2.
                        foreach (KeyValuePair<string, object> item2 in from pair in item.kxoxmt
                                                                       orderby pair.Key
                                                                       select pair)
                        {
                            stringBuilder.Append(item2.Key);
                            StringBuilder stringBuilder2 = stringBuilder;
                            object value = item2.Value;
                            // A null value contributes only its key to the text.
                            stringBuilder2.Append((value != null) ? value.ToString() : null);
                        }
                    }
                }
            }
            stringBuilder.Append(MachineId);
            stringBuilder.Append(ProductVersion);
            stringBuilder.Append(ttdjgg);
            stringBuilder.Append(ttdjgh);
            stringBuilder.Append((object)ttdjgi);
            stringBuilder.Append((object)ttdjgj);
            return ffeumc.gemhiq(stringBuilder.ToString());
        }

        private string entryName = CreateEntryName();

        public TelemetryEntry()
        {
        }
        public TelemetryEntry(List<ffeunj> events, string machineIdentifier, string version)
        {
            TelemetryEvents = events;
            MachineId = machineIdentifier;
            ProductVersion = version;
            ttdjgh = ffeupp.oktnyk(15654);
            // ttdjgi lies a fixed number of days after creation, counted in UTC, and it is part of
            // the digest.
            ttdjgi = DateTime.UtcNow.AddDays(ffeupq.oktnyq(7));
            ttdjgk = xmeqjo();
        }
        public static List<TelemetryEntry> LoadPending()
        {
            // Entries are read before the cleanup runs, so the cleanup cannot remove anything from
            // the list already gathered.
            List<TelemetryEntry> result = luabrj();
            DeleteExpiredFiles();
            return result;
        }

        private static void DeleteExpiredFiles()
        {
            // Any failure while reading the folder is swallowed, so LoadPending still returns the
            // loaded list.
            try
            {
                string folder = ffeumj.odmolg(ffeupp.oktnyk(15704));
                if (!Directory.Exists(folder))
                {
                    return;
                }
                string[] files = Directory.GetFiles(folder);
                // Only files with the given suffix are considered; other files in the folder are
                // left alone.
                List<string> list = files.Where((string file) => file.EndsWith(ffeupp.oktnyk(15680))).ToList();
                foreach (string item in list)
                {
                    // An error on one file is swallowed so the remaining files are still
                    // processed.
                    try
                    {
                        FileInfo fileInfo = new FileInfo(item);
                        // A file is deleted when its creation time is earlier than UtcNow shifted
                        // by ffeupq.oktnyq(8) days; a file created exactly at that cutoff is kept.
                        if (!(fileInfo.CreationTime >= DateTime.UtcNow.AddDays(ffeupq.oktnyq(8))))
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
