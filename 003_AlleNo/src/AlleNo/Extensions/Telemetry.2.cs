/*
 * Bundles telemetry events with a machine id, a product version and the inherited license fields,
 * protected by a hash that IsValid checks. The event constructor sets a fixed license key and a
 * seven-day UTC expiry before signing, so both values are part of the hash. GetReportsReady reads
 * cached Telemetry records through the inherited GetCachedRecords. It then tries to delete files
 * in the local Logs directory that end in "log" and were created more than seven days ago.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using System.IO;
using System.Linq;

namespace AlleNo.Extensions
{
    [InternalApiFile("Telemetry")]
    [CacheProtected(false)]
    internal class Telemetry : PayLoad<Telemetry>
    {
        [JsonProperty("TelemetryEvents")]
        public List<TelemetryEvent> TelemetryEvents { get; set; }

        [JsonProperty("MachineId")]
        public string Machineid { get; set; }

        [JsonProperty("ProductVersion")]
        public string ProductVersion { get; set; }

        private string refTag = MakeRefTag();
        /// <summary>
        /// The tag is local time plus the first 28 of the 32 hex digits of a new GUID in N form.
        /// The date text follows the current culture, not the pattern shown in the RefTag summary.
        /// </summary>
        private static string MakeRefTag()
        {
            DateTime dt = DateTime.Now;
            Guid gd = Guid.NewGuid();
            string fakeID = gd.ToString("N").Substring(0, 28);
            return string.Format("{0}+{1}", dt, fakeID);
        }


        /// <summary>
        /// Eg ddMMyyy hh:mm:ss ffffff
        /// User can customise
        /// </summary>
        [JsonIgnore]
        public override string RefTag { get => refTag; set => refTag = value; }

        [JsonIgnore]
        public override bool IsValid
        {
            get
            {
                // A null or empty event list is never valid, whatever the signature.
                if (TelemetryEvents is not null && TelemetryEvents.Count > 0)
                {
                    if (AppliedSignature is not null)
                    {
                        return AppliedSignature == BuildSignatureCode();
                    }
                }
                return false;
            }
        }

        public override string BuildSignatureCode()
        {
            StringBuilder b = new();
            if (TelemetryEvents is not null)
            {
                foreach (var @event in TelemetryEvents)
                {
                    b.Append(@event.Level);
                    b.Append(@event.Message);
                    b.Append(@event.Time.Ticks);
                    if (@event.TelemetryObject != null)
                    {
                        // Entries are sorted by key so the hash does not depend on insertion
                        // order. Time is added as Ticks, so precision below one second counts.
                        foreach (var data in @event.TelemetryObject.OrderBy(x => x.Key))
                        {
                            b.Append(data.Key);
                            b.Append(data.Value);
                        }
                    }
                }
            }
            // Machine, version, product, signing time, expiry and key follow the events in this
            // fixed order; changing the order changes every signature.
            b.Append(Machineid);
            b.Append(ProductVersion);
            b.Append(ProductID);
            b.Append(SignedDateTime);
            b.Append(ExpireTime);
            b.Append(LicenseKey);

            return HashHelper.Hash(b.ToString());
        }

        public Telemetry()
        {
        }

        public Telemetry(List<TelemetryEvent> events, string machineid, string productversion)
        {
            TelemetryEvents = events;
            Machineid = machineid;
            ProductVersion = productversion;
            LicenseKey = "TELEMETRY_LICENSE_KEY";
            ExpireTime = DateTime.UtcNow.AddDays(7);
            AppliedSignature = BuildSignatureCode();
        }

        public static List<Telemetry> GetReportsReady()
        {
            // Records are collected before the cleanup and are returned even if the cleanup fails,
            // because DeleteStact swallows all its errors.
            var telems = GetCachedRecords();
            DeleteStact();
            return telems;
        }
        private static void DeleteStact()
        {
            try
            {
                var dir = LocalStorage.GetDirectory("Logs");
                List<string> ff;
                while (true)
                {
                    // If the Logs directory is missing, cleanup ends without deleting anything.
                    if (!Directory.Exists(dir))
                    {
                        return;
                    }
                    var rr = Directory.GetFiles(dir);
                    // This matches any file name ending in "log", not only the .log extension.
                    ff = (from x in rr where x.EndsWith("log") select x).ToList();
                    break;
                }
                foreach (var x in ff)
                {
                    // An error on one file is ignored and the loop moves on to the next.
                    try
                    {
                        FileInfo ffai = new(x);
                        if (ffai.CreationTime < DateTime.UtcNow.AddDays(-7))
                        {
                            File.Delete(x);
                        }
                    }
                    catch
                    {
                    }

                }
            }
            catch
            {
                ; // Silent fail
            }
        }
    }
}
