/*
 * Holds a batch of recorded API call events with a machine id and product version, and signs them
 * with a SHA hash over every event and the shared license fields, so a stored copy can be checked
 * later. The constructor fills the fields, sets a machine-locked key type and a seven-day
 * expiration, and computes the signature last. LoadAll reads all cached instances, then deletes
 * json files in the telemetry folder whose creation time is more than eight days before the
 * current UTC time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    [LicenseFile("Telemetry")]
    [NeverSign(false)]
    internal class ApiTelemetry : BaseSignedRestrictions<ApiTelemetry>
    {
        [JsonProperty("TelemetryEvents")]
        public List<TelemetryApiCall> TelemetryEvents { get; set; }

        [JsonProperty("MachineId")]
        public string MachineId { get; set; }

        [JsonProperty("ProductVersion")]
        public string ProductVersion { get; set; }

        [JsonIgnore]
        public override bool Valid
        {
            get
            {
                // Valid needs at least one event and a signature that equals a freshly computed
                // hash. A null or empty event list is invalid even if it is signed, and changing
                // any hashed field after signing makes the comparison fail.
                if (TelemetryEvents?.Count > 0 && Signature != null)
                {
                    return Signature == MakeHashSignature();
                }
                return false;
            }
        }

        [JsonIgnore]
        public override string Hash { get; set; } = GenerateHash();

        private static string GenerateHash()
        {
            var date = DateTime.Now;
            // The D format is hyphenated, so the first 18 characters are the first three groups
            // with their hyphens; together with the local time this gives each new instance its
            // own Hash.
            var uid = Guid.NewGuid().ToString("D").Substring(0, 18);
            return string.Format("{0}: {1}", date, uid);
        }

        public override string MakeHashSignature()
        {
            var usageString = new StringBuilder();
            if (TelemetryEvents != null)
            {
                foreach (var data in TelemetryEvents)
                {
                    usageString.Append(data.MachineId);
                    usageString.Append(data.ProductName);
                    // Raw ticks keep the full precision of the call time, so two calls that differ
                    // only below a second still hash differently.
                    usageString.Append(data.TimeOfCall.Ticks);

                    if (data.Parameters != null)
                    {
                        // Parameters are sorted by key so that the same contents hash the same
                        // whatever their insertion order. A null value appends nothing, so it
                        // hashes like an empty string.
                        foreach (var parameter in data.Parameters.OrderBy(p => p.Key))
                        {
                            usageString.Append(parameter.Key);
                            usageString.Append(parameter.Value?.ToString());
                        }
                    }
                }
            }
            usageString.Append(MachineId);
            usageString.Append(ProductVersion);
            usageString.Append(SerialNumber);
            usageString.Append(KeyType);
            usageString.Append(ExpirationDate);
            usageString.Append(IssueDate);
            return Hasher.CreateShA(usageString.ToString());
        }

        public ApiTelemetry()
        {
        }

        public ApiTelemetry(List<TelemetryApiCall> telemetryEvents, string machineId, string productVersion)
        {
            TelemetryEvents = telemetryEvents;
            MachineId = machineId;
            ProductVersion = productVersion;
            KeyType = IronDeveloperRestrictions.MachineLocked;
            ExpirationDate = DateTime.UtcNow.AddDays(7);
            // The signature is computed only after every hashed field is set; assigning one of
            // them later would make Valid false.
            Signature = MakeHashSignature();
        }

        public static List<ApiTelemetry> LoadAll()
        {
            var telemetry = AllFromCache();
            // Cleanup runs only after the cache has been read.
            DeleteOldFiles();
            return telemetry;
        }

        private static void DeleteOldFiles()
        {
            try
            {
                var folder = LicenseStorage.GetFolderPath("Telemetry");
                if (!Directory.Exists(folder))
                    return;

                var files = Directory.GetFiles(folder).Where(file => file.EndsWith(".json")).ToList();
                foreach (var file in files)
                {
                    // Errors on a single file are swallowed so that one locked or vanished file
                    // does not stop the loop. The outer catch keeps folder errors from reaching
                    // LoadAll.
                    try
                    {
                        var info = new FileInfo(file);
                        if (info.CreationTime < DateTime.UtcNow.AddDays(-8))
                            File.Delete(file);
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
