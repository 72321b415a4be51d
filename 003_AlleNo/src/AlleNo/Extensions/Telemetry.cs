/*
 * Bundles telemetry events for one machine and product version into a hash-sealed record that
 * expires seven days after it is built. Each instance gets its own cache key from a timestamp and
 * a GUID. ReadCachedFiles returns every cached record and then removes files in the TelemetryCache
 * folder that are older than ten days.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    [HelperAttribue("Telemetry")]
    [CompressedStorage(false)]
    internal class Telemetry : HelperBase<Telemetry>
    {
        /// <summary>
        /// Prefixes a GUID in N format, which is 32 hex digits with no dashes, with the local time
        /// in the current culture's default format.
        /// </summary>
        private static string GenerateId()
        {
            string id = default;
            Guid guid = default;
            DateTime t = DateTime.Now;
            guid = Guid.NewGuid();
            id = guid.ToString("N").Substring(0, 32);
            return string.Format("{0}-{1}", t, id);
        }

        private string _Id = GenerateId();
        
        public Telemetry()
        {

        }

        public Telemetry(List<TelemetryEvent> TelemetryEvents, 
            string MachineId, string ProductVersion)
        {
            this.TelemetryEvents = TelemetryEvents;
            this.MachineId = MachineId;
            this.ProductVersion = ProductVersion;
            // The API key comes from HashEncryption.Productkey rather than from the caller, and
            // HashId is computed only after every hashed field is set.
            this.ApiKey = HashEncryption.Productkey;
            this.ExpiresOn = DateTime.UtcNow.AddDays(7);
            this.HashId = GetHashId();
        }

        [JsonProperty("TelemetryEvents")]
        public List<TelemetryEvent> TelemetryEvents { get; set; }

        [JsonProperty("MachineId")]
        public string MachineId { get; set; }

        [JsonProperty("ProductVersion")]
        public string ProductVersion { get; set; }

        [JsonIgnore]
        public override string CacheKey { get => _Id; set => _Id = value; }

        [JsonIgnore]
        public override bool DataIsValid
        {
            get
            {

                // An empty event list fails, and so does any change to a hashed field after HashId
                // was stored.
                return TelemetryEvents != null && TelemetryEvents.Count > 0
                    && HashId != null && HashId == GetHashId();
            }
        }

        public override string GetHashId()
        {
            var sb = new StringBuilder();

            if (TelemetryEvents != null)
            {
                foreach (var Telemetry in TelemetryEvents)
                {
                    sb.Append(Telemetry.TelemetryType);
                    sb.Append(Telemetry.TelemetryName);
                    sb.Append(Telemetry.TimeStamp.Ticks);
                    if (Telemetry.Params != null)
                    {
                        // Params are hashed in key order, so the result does not depend on the
                        // dictionary's enumeration order; the events themselves keep their list
                        // order.
                        foreach (var item in Telemetry.Params.OrderBy(k => k.Key))
                        {
                            
                            sb.Append(item.Key);
                            sb.Append(item.Value?.ToString());
                        }
                    }
                }
            }
    
            sb.Append(MachineId);
            sb.Append(ProductVersion);
            sb.Append(ProjectKey);
            sb.Append(ApiKey);
            sb.Append(ExpiresOn);
            sb.Append(DateValidated);

            return HashEncryption.GetSHA256(sb.ToString());
        }

        public static List<Telemetry> ReadCachedFiles()
        {
            var cachedObjects = HelperBase<Telemetry>.ReadAllCachedFiles();
            // Deletion runs after reading, so the returned list still includes files that are
            // about to be removed.
            DeleteCachedFiles();
            return cachedObjects;
        }

        private static void DeleteCachedFiles()
        {
            try
            {
                var FolderPath = HelperBase.LibraryDirPath("TelemetryCache");

                if (!System.IO.Directory.Exists(FolderPath))
                {
                    return;
                }

                var Files = System.IO.Directory.GetFiles(FolderPath)
               .Where(f => f.EndsWith(HelperExtension)).ToList();

                foreach (var Filepath in Files)
                {
                    // Each file has its own try so that one failing delete does not stop the rest;
                    // the outer catch also swallows folder errors, so the method never reports a
                    // failure.
                    try
                    {
                        var info = new System.IO.FileInfo(Filepath);

                        if (info.CreationTime < DateTime.UtcNow.AddDays(-10))
                        {
                            System.IO.File.Delete(Filepath);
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
