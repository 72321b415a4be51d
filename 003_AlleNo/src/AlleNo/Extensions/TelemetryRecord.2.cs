/*
 * Bundles a list of nknutl events with a machine id and product version. Each record is keyed by a
 * string built from the current time and a fresh Guid. The constructor sets oemiox, sets oemioy to
 * UtcNow plus nknuvs.gpkltz(7) days, and saves wrefng() in oemipa. oemipf recomputes wrefng() and
 * compares it with that saved value. LoadAll reads all records through
 * nknuto<TelemetryRecord>.naelqv before cleaning up old files in a directory resolved by
 * nknusk.tiwnuj.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
namespace AlleNo.Extensions
{
    [nknutp("Telemetry")]
    [nknutq(false)]
    internal class TelemetryRecord : nknuto<TelemetryRecord>
    {
        private List<nknutl> events;
        private string machineId;
        private string productVersion;
        [JsonProperty("TelemetryEvents")]
        public List<nknutl> Events
        {
            get
            {
                return events;
            }
            set
            {
                events = value;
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
        public override bool oemipf
        {
            get
            {
                List<nknutl> list = Events;
                // A null or empty Events list, or a missing oemipa, skips the comparison and
                // returns the nknuvs.gpkltw(0) result.
                if (list != null && list.Count > 0 && !string.IsNullOrEmpty(oemipa))
                {
                    return oemipa == wrefng();
                }
                return nknuvs.gpkltw(0) != 0;
            }
        }
        [JsonIgnore]
        public override string oemiph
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
        /// <summary>
        /// CreateKey runs for every instance, including ones built by the parameterless
        /// constructor; the oemiph setter can replace the key afterward.
        /// </summary>
        private string key = CreateKey();
        public TelemetryRecord()
        {
        }
        public TelemetryRecord(List<nknutl> events, string machineId, string productVersion)
        {
            Events = events;
            MachineId = machineId;
            ProductVersion = productVersion;
            oemiox = nknuvr.gpkltt(23928);
            oemioy = DateTime.UtcNow.AddDays(nknuvs.gpkltz(7));
            oemipa = wrefng();
        }
        public static List<TelemetryRecord> LoadAll()
        {
            List<TelemetryRecord> list = nknuto<TelemetryRecord>.naelqv();
            DeleteOldFiles();
            return list;
        }
        private static string CreateKey()
        {
            // The Guid part keeps keys created in the same moment distinct. Substring throws if
            // the bounds from nknuvs.gpkltw go past the end of the formatted Guid.
            return string.Format(nknuvr.gpkltt(23836), DateTime.Now, Guid.NewGuid().ToString(nknuvr.gpkltt(23838)).Substring(nknuvs.gpkltw(0), nknuvs.gpkltw(28)));
        }
        public override string wrefng()
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (Events != null)
            {
                foreach (nknutl item in Events)
                {
                    stringBuilder.Append(item.eqdhhh);
                    stringBuilder.Append(item.eqdhhi);
                    // Ticks gives the full timestamp precision, so two events that differ by under
                    // a second still produce different values.
                    stringBuilder.Append(item.eqdhhk.Ticks);
                    if (item.eqdhhj != null)
                    {
                        // Entries are sorted by key so the result does not depend on dictionary
                        // enumeration order. For example, {b:1, a:2} appends "a2b1". A null value
                        // appends nothing.
                        foreach (KeyValuePair<string, object> entry in from z in item.eqdhhj
                                                                       orderby z.Key
                                                                       select z)
                        {
                            stringBuilder.Append(entry.Key);
                            stringBuilder.Append(entry.Value?.ToString());
                        }
                    }
                }
            }
            stringBuilder.Append(MachineId);
            stringBuilder.Append(ProductVersion);
            stringBuilder.Append(oemiow);
            stringBuilder.Append(oemiox);
            stringBuilder.Append(oemioy);
            stringBuilder.Append(oemioz);
            return nknusd.vespjl(stringBuilder.ToString());
        }
        private static void DeleteOldFiles()
        {
            string path;
            List<string> list;
            // Any failure while resolving or listing the directory ends the cleanup without an
            // error.
            try
            {
                path = nknusk.tiwnuj(nknuvr.gpkltt(23890));
                if (!Directory.Exists(path))
                {
                    return;
                }
                // Only files whose names end with the suffix from nknuvr.gpkltt(23892) are
                // considered.
                list = Directory.GetFiles(path).Where((string z) => z.EndsWith(nknuvr.gpkltt(23892))).ToList();
            }
            catch
            {
                return;
            }
            foreach (string item in list)
            {
                // Each file has its own try block, so one failed deletion does not stop the rest.
                try
                {
                    FileInfo fileInfo = new FileInfo(item);
                    // A file is deleted when its CreationTime is earlier than UtcNow shifted by
                    // nknuvs.gpkltz(8) days.
                    if (fileInfo.CreationTime < DateTime.UtcNow.AddDays(nknuvs.gpkltz(8)))
                    {
                        File.Delete(item);
                    }
                }
                catch
                {
                }
            }
        }
    }
}
