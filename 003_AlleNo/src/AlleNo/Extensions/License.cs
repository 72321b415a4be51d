/*
 * Defines four signed packet types that go through the TransmissionPacket machinery: API usage
 * reports, a status per machine and project, telemetry batches and a cached trial expiration. Each
 * full constructor sets its fields and then stores the result of ComputeHashChecksum in
 * HashChecksumRecieved. IsValid later recomputes the hash over the same fields and compares the
 * two. Changing a hashed field after construction, or changing the concatenation order in a
 * checksum method, makes stored packets fail IsValid. DevStatus and TrialStatusCache build Id from
 * machine data, while ApiUsage and Telemetry use time-based ids.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Data;
using Microsoft.Extensions.Configuration;

namespace AlleNo.Extensions
{
    [TransmissionPacket(nameof(ApiUsage))]
    [TransmissionSource(true)]
    class ApiUsage : TransmissionPacket<ApiUsage>
    {
        /// <summary>
        /// The starting id is the current local time, formatted with the field name as the format
        /// string; the full constructor recomputes it the same way, and the Id setter replaces it.
        /// </summary>
        private string ID = DateTime.Now.ToString(nameof(ID));

        private List<ProductUsage> _ApiUsageDataList;
        [JsonProperty("ApiUsageDataList")]
        public List<ProductUsage> ApiUsageDataList { get { return _ApiUsageDataList; } set { _ApiUsageDataList = value; } }
        /// <summary>
        /// Valid only when the key and payload are non-empty, at least one usage entry exists and
        /// the stored checksum matches a fresh one; an empty list fails even when the hash matches.
        /// </summary>
        [JsonIgnore]
        public override bool IsValid { get { return LicenseKey != null && LicenseKey != ""
                    && Payload != null && Payload != ""
                    && ApiUsageDataList != null && ApiUsageDataList.Count > 0
                    && HashChecksumRecieved != null && HashChecksumRecieved == ComputeHashChecksum(); } }

        [JsonIgnore]
        public override string Id { get { return ID; } set { ID = value; } }

        /// <summary>
        /// Hashes each usage's APICallID and Time in list order, followed by LicenseKey,
        /// ExpirationDate, CreatedDate and Payload. Reordering the list changes the hash, and with
        /// a null list only the trailing fields contribute.
        /// </summary>
        public override string ComputeHashChecksum()
        {
            StringBuilder sb = new StringBuilder();
            if(ApiUsageDataList != null)
            foreach (var pU in ApiUsageDataList)
            {
                sb.Append(pU.APICallID);
                sb.Append(pU.Time);
            }

            sb.Append(LicenseKey);
            sb.Append(ExpirationDate);
            sb.Append(CreatedDate);
            sb.Append(Payload);

            return HashHelper.Hash(sb.ToString());
        }

        public ApiUsage()
        { }

        public ApiUsage(string licenseKey, string payload, List<ProductUsage> apiUsageDataList)
        {
            ID = DateTime.Now.ToString(nameof(ID));
            LicenseKey = licenseKey;
            Payload = payload;
            ApiUsageDataList = apiUsageDataList;
            // Computed last, after the hashed fields are set; ExpirationDate and CreatedDate are
            // not assigned here, so whatever the base holds at this point goes into the hash.
            HashChecksumRecieved = ComputeHashChecksum();
        }
    }

    [TransmissionPacket(nameof(DevStatus))]
    [TransmissionSource(false)]
    class DevStatus : TransmissionPacket<DevStatus>
    {
        /// <summary>
        /// Number of seconds that RequiredCheckPass adds to ExpirationDate, read from ConstantTable
        /// once for the type.
        /// </summary>
        private static readonly int ExpirationSeconds = ConstantTable.GetInt(1051);
        [JsonIgnore]
        public override string Id { get { return MachineId + "_" + ProjectId; } }
        [JsonProperty("MachineId")]
        public string MachineId { get; set; }
        [JsonProperty("ProjectId")]
        public string ProjectId { get; set; }
        [JsonProperty("Location")]
        public string Location { get; set; }
        public static readonly string AllGood = "AllGood";
        public static readonly string TrialExpired = "TrialExpired";
        [JsonProperty("Response")]
        public string Response { get; set; }
        [JsonIgnore]
        public override bool RequiredCheckPass
        {
            get
            {
                // With no ExpirationDate the check passes. A Response other than TrialExpired
                // passes outright, except AllGood, which defers to RequiredCheckFallback. For a
                // null or TrialExpired response the check passes only once ExpirationDate plus
                // ExpirationSeconds lies before UtcNow. For example, with an expiration of
                // 10:00:00 and 60 seconds added, it stays false until 10:01:00.
                if (ExpirationDate != null)
                {
                    if (Response != null && Response != DevStatus.TrialExpired)
                    {
                        if (Response == DevStatus.AllGood)
                            return RequiredCheckFallback;
                        return true;
                    }

                    DateTime? ExpDate = this.ExpirationDate;
                    if (ExpDate != null)
                        ExpDate = ExpDate.Value.AddSeconds(ExpirationSeconds);
                    DateTime Now = DateTime.UtcNow;
                    if (ExpDate == null)
                        return false;
                    return ExpDate < Now;
                }
                return true;
            }
        }
        [JsonIgnore]
        public override bool IsValid
        {
            get
            {
                // Beyond field presence and a matching hash, only an AllGood response counts, so a
                // correctly hashed TrialExpired packet is still invalid.
                if (!string.IsNullOrEmpty(LicenseKey) && !string.IsNullOrEmpty(Response) && !string.IsNullOrEmpty(Payload) && CreatedDate != null && !string.IsNullOrEmpty(HashChecksumRecieved) && HashChecksumRecieved == ComputeHashChecksum())
                {
                    return Response == AllGood;
                }
                return false;
            }
        }
        public DevStatus()
        { }
        public DevStatus(ProjectSource License, bool allGood, string response, DateTime requestTime, string location = null)
        {
            LicenseKey = License.LicenseKey;
            MachineId = License.MachineId;
            ProjectId = License.ProjectId;
            Location = location ?? License.Location;
            // The allGood flag alone decides Response; the response text is kept as Payload, and
            // both go into the hash.
            Response = allGood ? AllGood : TrialExpired;
            Payload = response;
            CreatedDate = requestTime;
            HashChecksumRecieved = ComputeHashChecksum();
        }
        public override string ComputeHashChecksum()
        {
            // Null arguments format as empty text. The hashed string is therefore LicenseKey,
            // MachineId, ProjectId, CreatedDate, Payload, ExpirationDate and Response, in that
            // order. The index order in the format string decides this, not the argument order.
            string strToHash = string.Format("{0}{6}{2}{7}{3}{8}{9}{5}{4}{1}",
                LicenseKey, // 0
                Response,   // 1
                null, // 2
                null, // 3
                ExpirationDate, // 4
                Payload, // 5
                MachineId, // 6
                ProjectId, // 7
                CreatedDate, // 8
                null, // 9
                null, // 10
                null); // 11
            return HashHelper.Hash(strToHash);
        }
        internal static DevStatus FromCache(string cacheDirectory, ProjectSource source)
        {
            // Builds the same MachineId_ProjectId key as Id, but from the ProjectSource instead of
            // a packet.
            return TransmissionPacket<DevStatus>.FindOrNull(cacheDirectory, source.MachineId + "_" + source.ProjectId);
        }
    }
    [TransmissionPacket(nameof(Telemetry))]
    [TransmissionSource(false)]
    class Telemetry : TransmissionPacket<Telemetry>
    {
        private string ID = MakeId();

        private List<TelemetryEvent> _TelemetryEvents;
        [JsonProperty("TelemetryEvents")]
        public List<TelemetryEvent> TelemetryEvents { get { return _TelemetryEvents; } set { _TelemetryEvents = value; } }
        [JsonProperty("MachineId")]
        public string MachineId { get; set; }
        [JsonProperty("ProductVersion")]
        public string ProductVersion { get; set; }
        [JsonIgnore]
        public override bool IsValid { get { return TelemetryEvents != null && TelemetryEvents.Count > 0
                    && HashChecksumRecieved != null && HashChecksumRecieved == ComputeHashChecksum(); } }

        [JsonIgnore]
        public override string Id { get { return ID; } set { ID = value; } }

        private static string MakeId()
        {
            DateTime now = DateTime.Now;
            Guid g = Guid.NewGuid();
            // Local time as text, then '#' and the first 28 of the GUID's 32 hex digits. The GUID
            // part keeps apart ids made within the same clock tick.
            string unique = g.ToString("N").Substring(0, 28);
            return string.Format("{0}#{1}", now, unique);
        }

        public Telemetry()
        {
        }

        public Telemetry(List<TelemetryEvent> pUs, string machineId, string productVersion)
        {
            TelemetryEvents = pUs;
            MachineId = machineId;
            ProductVersion = productVersion;
            Payload = "TelemetryKeySaas";
            // CreatedDate is UtcNow shifted by a day count read from ConstantTable, and it is
            // included in the hash.
            CreatedDate = DateTime.UtcNow.AddDays(ConstantTable.GetDouble(7));
            HashChecksumRecieved = ComputeHashChecksum();
        }

        public override string ComputeHashChecksum()
        {
            StringBuilder sb = new StringBuilder();
            if (TelemetryEvents != null)
                foreach (var pU in TelemetryEvents)
                {
                    sb.Append(pU.Name);
                    sb.Append(pU.Category);
                    sb.Append(pU.Time.Ticks);
                    // Data entries are hashed in key order, so dictionary enumeration order cannot
                    // change the checksum. Time goes in as Ticks rather than as formatted text,
                    // and a null value appends nothing.
                    if (pU.Data != null)
                        foreach (var pair in pU.Data.OrderBy(x => x.Key))
                        {
                            sb.Append(pair.Key);
                            sb.Append(pair.Value?.ToString());
                        }
                }
            sb.Append(MachineId);
            sb.Append(ProductVersion);
            sb.Append(LicenseKey);
            sb.Append(Payload);
            sb.Append(CreatedDate);
            sb.Append(ExpirationDate);

            return HashHelper.Hash(sb.ToString());
        }

        public static List<Telemetry> GetHistory()
        {
            // History is read before CleanUpHistory deletes old files, so the returned list can
            // hold packets whose files are removed right afterwards.
            var limit = TransmissionPacket<Telemetry>.GetHistory();
            CleanUpHistory();
            return limit;
        }

        private static void CleanUpHistory()
        {
            try
            {
                string historyDirectory = StoragePaths.GetDirectory("TelemetryHistory");
                if (!Directory.Exists(historyDirectory))
                    return;
                var preFilter = Directory.GetFiles(historyDirectory);
                var toRemove = preFilter.Where(x => x.EndsWith(".telemetry")).ToList();
                foreach (var path in toRemove)
                {
                    // A failed delete is swallowed for each file separately, so one locked file
                    // does not stop the rest; the outer catch covers the directory lookup and
                    // listing.
                    try
                    {
                        FileInfo fi = new FileInfo(path);
                        // Deletes .telemetry files created before UtcNow shifted by the
                        // ConstantTable day count.
                        if (fi.CreationTimeUtc < DateTime.UtcNow.AddDays(ConstantTable.GetDouble(8)))
                        {
                            File.Delete(path);
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }

    }
    [TransmissionPacket(nameof(TrialStatusCache))]
    [TransmissionSource(true)]
    class TrialStatusCache : TransmissionPacket<TrialStatusCache>
    {
        [JsonProperty("MachineId")]
        public string MachineId { get; set; }
        [JsonProperty("TrialExpirationDate")]
        public DateTime? TrialExpirationDate { get; set; }
        /// <summary>
        /// Keyed by machine only; a null MachineId maps to the empty key.
        /// </summary>
        public override string Id { get { return MachineId ?? ""; } }
        public TrialStatusCache() { }
        public TrialStatusCache(TrialStatusCache cached, string license, DateTime trialExpirationDate) : this()
        {
            // MachineId comes from an existing cache entry, so cached must not be null; the
            // license string becomes Payload.
            this.MachineId = cached.MachineId;
            Payload = license;
            TrialExpirationDate = trialExpirationDate;
            HashChecksumRecieved = ComputeHashChecksum();
        }
        [JsonIgnore]
        public override bool IsValid
        {
            get
            {
                // LicenseKey is neither required nor hashed here; validity rests on Payload, the
                // trial date and the checksum.
                if (!string.IsNullOrEmpty(Payload) && TrialExpirationDate != null && !string.IsNullOrEmpty(HashChecksumRecieved))
                {
                    return HashChecksumRecieved == ComputeHashChecksum();
                }
                return false;
            }
        }
        public override string ComputeHashChecksum()
        {
            // The hashed string is Payload, MachineId, TrialExpirationDate and ExpirationDate,
            // since the null slots add nothing.
            string strToHash = string.Format("{0}{2}{1}{3}{4}{5}{6}",
                Payload, // 0
                MachineId, // 1
                null, // 2
                null, // 3
                null, // 4
                TrialExpirationDate, // 5
                ExpirationDate // 6
                );
            return HashHelper.Hash(strToHash);
        }
    }
}
