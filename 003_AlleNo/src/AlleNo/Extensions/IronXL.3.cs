using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Measure API Usage data to count usage of different features for
    /// different API calls.
    /// </summary>
    [Encrypt("ApiUsage")]
    [UseSafeDeserialization(true)]
    internal class ApiUsageData : SignedDataFile<ApiUsageData>
    {
        [JsonProperty("ApiUsageDataList")]
        public List<ApiUsageRecord> ApiUsageRecords { get; set; }

        [JsonIgnore]
        public override bool IsValid
        {
            get
            {
                // Only a record with Uid, Error, at least one usage record and a checksum is
                // considered. An empty record list makes the data invalid even if its checksum
                // matches.
                if (!string.IsNullOrEmpty(Uid)
                      && !string.IsNullOrEmpty(Error)
                      && ApiUsageRecords is not null
                      && ApiUsageRecords.Count > 0
                      && Checksum is not null)
                    return Checksum == ComputeChecksum(); // Check for tampering.

                return false;
            }
        }

        [JsonIgnore]
        public override string Identifier
        {
            get
            {
                return apiUsageDate;
            }
            set
            {
                apiUsageDate = value;
            }
        }

        /// <summary>
        /// Computes the checksum of the data.
        /// </summary>
        /// <returns>
        /// The checksum.
        /// </returns>
        public override string ComputeChecksum()
        {
            StringBuilder target = new();

            if (ApiUsageRecords is not null)
            {
                // Records are hashed in list order, so reordering ApiUsageRecords gives a
                // different checksum even when the counts are unchanged. The name and count are
                // appended with no separator between them.
                foreach (ApiUsageRecord record in ApiUsageRecords)
                {
                    target.Append(record.Name);
                    target.Append(record.Count);
                }
            }

            target.Append(Uid);
            target.Append(Error);
            // The dates are appended through their default string form, which depends on the
            // current culture. A file written under one culture may therefore fail the checksum
            // check when it is read under another.
            target.Append(UtcExpiration);
            target.Append(UtcTimestamp);

            return Hashing.ComputeHash(target.ToString());
        }

        private string apiUsageDate = DateTime.Now.ToString(StringTable.GetString(39625));

        /// <summary>
        /// constructor to initialize to defaults.
        /// </summary>
        public ApiUsageData()
        {
        }

        /// <summary>
        /// constructor to pass in monitoring data.
        /// </summary>
        /// <param name="uid">The unique identifier.</param>
        /// <param name="error">The errors.</param>
        /// <param name="apiUsageRecords">The api usages.</param>
        public ApiUsageData(
            string uid,
            string error,
            List<ApiUsageRecord> apiUsageRecords)
        {
            apiUsageDate = DateTime.Now.ToString(StringTable.GetString(39578));
            Uid = uid;
            Error = error;
            ApiUsageRecords = apiUsageRecords;
            // The checksum is computed after every hashed field has been assigned. Assigning a
            // hashed field after this line would make IsValid false.
            Checksum = ComputeChecksum();
        }
    }
}
namespace AlleNo.Extensions
{
    /// <summary>Device status data.</summary>
    [Encrypt("DevStatus")]
    [UseSafeDeserialization(false)]
    internal class DevStatus : SignedDataFile<DevStatus>
    {
        /// <summary>Seconds after the time stamp until the status expires.</summary>
        private static readonly int checkIntervalSeconds = ConstantTable.GetInt(1051);

        /// <summary>The git hub action unauthorized status</summary>
        public static readonly string GitHubActionUnauthorizedStatus =
            "GH-ACTION-UNAUTHORIZED";

        /// <summary>The git hub action authorized status</summary>
        public static readonly string GitHubActionAuthorizedStatus =
            "GH-ACTION-AUTHORIZED";

        /// <summary>The machine identifier</summary>
        private string machineId;

        /// <summary>The project identifier</summary>
        private string projectId;

        /// <summary>The location</summary>
        private string location;

        /// <summary>The response</summary>
        private string response;

        /// <summary>
        /// Gets or sets the machine identifier.
        /// </summary>
        /// <value>The machine identifier.</value>
        [JsonProperty("MachineId")]
        public string MachineId
        {
            get { return machineId; }
            set { machineId = value; }
        }

        /// <summary>
        /// Gets or sets the project identifier.
        /// </summary>
        /// <value>The project identifier.</value>
        [JsonProperty("ProjectId")]
        public string ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location.</value>
        [JsonProperty("Location")]
        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        /// <summary>
        /// Gets or sets the response.
        /// </summary>
        /// <value>The response.</value>
        [JsonProperty("Response")]
        public string Response
        {
            get { return response; }
            set { response = value; }
        }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        [JsonIgnore]
        public override string Identifier
        {
            // Identifier takes the form "machine|project". When an id is null, its part is simply
            // empty.
            get { return MachineId + "|" + ProjectId; }
        }

        /// <summary>
        /// Checks whether the status has expired.
        /// </summary>
        /// <value><c>true</c> if expired; otherwise, <c>false</c>.</value>
        [JsonIgnore]
        public override bool IsExpired
        {
            get
            {
                // A status with no timestamp always counts as expired.
                if (UtcTimestamp != null)
                {
                    // An authorized status defers to IsStale. Any response other than the two
                    // known statuses counts as expired at once. Only the unauthorized status, or a
                    // missing response, falls through to the time check below.
                    if (Response != null
                        && Response != GitHubActionUnauthorizedStatus)
                    {
                        if (Response == GitHubActionAuthorizedStatus)
                            return IsStale;

                        return true;
                    }

                    // The time check applies to the unauthorized or missing-response case. The
                    // status expires checkInterval seconds after UtcTimestamp; with an interval of
                    // 3600, a timestamp of 10:00 UTC expires just after 11:00 UTC.
                    DateTime? expirationTime =
                        UtcTimestamp != null
                            ? UtcTimestamp.Value.AddSeconds(checkIntervalSeconds)
                            : (DateTime?)null;
                    DateTime dateNow = DateTime.UtcNow;
                    if (expirationTime == null)
                        return false;

                    return expirationTime.Value < dateNow;
                }

                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the status is valid and authorized.
        /// </summary>
        /// <value><c>true</c> if valid and authorized; otherwise, <c>false</c>.</value>
        [JsonIgnore]
        public override bool IsValid
        {
            get
            {
                // Besides the checksum, the status is valid only when it is authorized. A status
                // that passes the checksum but is unauthorized still returns false.
                if (!string.IsNullOrEmpty(Uid)
                    && !string.IsNullOrEmpty(Response)
                    && !string.IsNullOrEmpty(Error)
                    && UtcExpiration != null
                    && !string.IsNullOrEmpty(Checksum)
                    && Checksum == ComputeChecksum())
                {
                    return Response == GitHubActionAuthorizedStatus;
                }

                return false;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DevStatus"/> class.
        /// Default constructor for the DevStatus class.
        /// </summary>
        public DevStatus()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DevStatus"/> class.
        /// Constructor to initialize the DevStatus object with
        /// specific parameters.
        /// </summary>
        /// <param name="status">The status object</param>
        /// <param name="isAuthorized">If true the key is authorized</param>
        /// <param name="uid">The error text stored with the status</param>
        /// <param name="utcExpiration">The UTC expiration</param>
        /// <param name="error">Overrides the location if given</param>
        public DevStatus(
            DeviceStatusResponse status,
            Boolean isAuthorized,
            string uid,
            DateTime utcExpiration,
            string error = null
        )
        {
            // Uid takes the server's status text, and Error takes the constructor's uid argument.
            // ComputeChecksum reads those same properties, so the two must stay in step.
            Uid = status.Status;
            MachineId = status.MachineId;
            ProjectId = status.ProjectId;
            // When error is given it replaces the server-supplied location. Location is not part
            // of the checksum.
            Location = error ?? status.Location;
            // The backing field is set directly, which has the same effect as setting Response.
            response = isAuthorized
                ? GitHubActionAuthorizedStatus
                : GitHubActionUnauthorizedStatus;
            Error = uid;
            UtcExpiration = utcExpiration;
            // The checksum must be computed last, after every hashed field has been set, or the
            // stored value will not match a later recomputation.
            Checksum = ComputeChecksum();
        }

        /// <summary>
        /// Computes the checksum of the data.
        /// </summary>
        /// <returns>
        /// The checksum.
        /// </returns>
        public override string ComputeChecksum()
        {
            // The fields are joined with "|" so that adjacent values cannot run together, and the
            // order here fixes the hash. Reordering, adding or dropping a field changes every
            // checksum, so all saved DevStatus files would then fail IsValid.
            string stringToHash = String.Format(
                "{0}|{1}|{2}|{3}|{4}|{5}|{6}",
                Uid,
                Response,
                Error,
                MachineId,
                ProjectId,
                UtcExpiration,
                UtcTimestamp
            );
            return Hashing.ComputeHash(stringToHash);
        }

        /// <summary>
        /// Load Device status from file.
        /// </summary>
        /// <param name="result">A file hash.</param>
        /// <param name="status">The status.</param>
        /// <returns>
        /// The Status.
        /// </returns>
        internal static DevStatus LoadFromFile(
            string result,
            DeviceStatusResponse status
        )
        {
            // The key passed here must stay in the same form as Identifier, machine id and project
            // id joined by "|", so that the lookup matches the saved file.
            return SignedDataFile<DevStatus>.Load(
                result,
                status.MachineId + "|" + status.ProjectId
            );
        }
    }
}
namespace AlleNo.Extensions
{
    /// <summary>
    /// Telemetry events data.
    /// </summary>
    [Encrypt("Telemetry")]
    [UseSafeDeserialization(false)]
    internal class Telemetry : SignedDataFile<Telemetry>
    {
        /// <summary>
        /// The events
        /// </summary>
        private List<TelemetryEvent> events;

        /// <summary>
        /// The machine identifier
        /// </summary>
        private string machineId;

        /// <summary>
        /// The version
        /// </summary>
        private string productVersion;

        /// <summary>
        /// Gets or sets the event data.
        /// </summary>
        /// <value>The event data.</value>
        [JsonProperty("TelemetryEvents")]
        public List<TelemetryEvent> Events
        {
            get { return events; }
            set { events = value; }
        }

        /// <summary>
        /// Gets or sets the machine identifier.
        /// </summary>
        /// <value>The machine identifier.</value>
        [JsonProperty("MachineId")]
        public string MachineId
        {
            get { return machineId; }
            set { machineId = value; }
        }

        /// <summary>
        /// Gets or sets the product version.
        /// </summary>
        /// <value>The product version.</value>
        [JsonProperty("ProductVersion")]
        public string ProductVersion
        {
            get { return productVersion; }
            set { productVersion = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="Telemetry" /> is valid.
        /// </summary>
        /// <value><c>true</c> if valid; otherwise, <c>false</c>.</value>
        [JsonIgnore]
        public override bool IsValid
        {
            get
            {
                if (
                    Events is not null
                    && Events.Count > 0
                    && Checksum != null
                )
                {
                    // A telemetry record with no events is never valid, even when its checksum
                    // matches.
                    return Checksum == ComputeChecksum();
                }

                return false;
            }
        }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        [JsonIgnore]
        public override string Identifier
        {
            get { return identifier; }
            set { identifier = value; }
        }

        /// <summary>
        /// The identifier is the local time, a "|", and a truncated hex GUID. The time comes from
        /// DateTime.Now and is formatted with the current culture.
        /// </summary>
        private static string CreateFriendlyUUID()
        {
            var dtm = DateTime.Now;
            var guid = Guid.NewGuid()
                .ToString("N")
                .Substring(0, ConstantTable.GetInt(28));
            return string.Format("{0}|{1}", dtm, guid);
        }

        public override string ComputeChecksum()
        {
            StringBuilder target = new();
            if (Events is not null)
            {
                foreach (var evnt in Events)
                {
                    target.Append(evnt.EventId);
                    target.Append(evnt.EventType);
                    // Ticks are used rather than the formatted date, so the hash does not depend
                    // on culture or on how precisely the date prints.
                    target.Append(evnt.EventDateTime.Ticks);
                    if (evnt.EventData is not null)
                    {
                        // EventData is sorted by key before hashing, so two events holding the
                        // same entries in a different order give the same checksum.
                        foreach (var kvp
                            in evnt.EventData.OrderBy(entry => entry.Key))
                        {
                            target.Append(kvp.Key);
                            // A null value appends nothing, so a null value and an empty one hash
                            // the same.
                            target.Append(kvp.Value?.ToString());
                        }
                    }
                }
            }

            target.Append(machineId);
            target.Append(productVersion);
            target.Append(Uid);
            target.Append(Error);
            target.Append(UtcExpiration);
            target.Append(UtcTimestamp);

            return Hashing.ComputeHash(target.ToString());
        }

        /// <summary>
        /// The identifier.
        /// </summary>
        private string identifier = CreateFriendlyUUID();

        public Telemetry()
        {
        }

        public Telemetry(List<TelemetryEvent> events, string machineId, string productVersion)
        {
            Events = events;
            MachineId = machineId;
            ProductVersion = productVersion;
            Error = StringTable.GetString(29581);
            // The expiration is set from UTC now plus a configured number of days. It is part of
            // the checksum, so it is set before the checksum is computed.
            UtcExpiration = DateTime.UtcNow.AddDays(ConstantTable.GetDouble(7));
            Checksum = ComputeChecksum();
        }

        /// <summary>
        /// Loads all telemetry data and cleans old telemetry files.
        /// </summary>
        public static List<Telemetry> LoadAndCleanUp()
        {
            // All files are loaded before cleanup runs, so files deleted in this call are still
            // returned in this call's list.
            List<Telemetry> telemetryList = SignedDataFile<Telemetry>.LoadAll();
            CleanOldFiles();
            return telemetryList;
        }

        /// <summary>
        /// Clean old telemetry files.
        /// </summary>
        private static void CleanOldFiles()
        {
            // Cleanup is best-effort. Any failure, whether locating the directory or listing it,
            // is swallowed so that loading telemetry never throws from here.
            try
            {
                // Get the directory.
                string telemetryDirPath = AppPaths.GetDataDirectory(StringTable.GetString(29623));
                List<string> filePaths;

                // If for some reason the directory does not exist.
                if (!Directory.Exists(telemetryDirPath))
                {
                    return;
                }

                // Only files whose names end with the telemetry file suffix are considered, so
                // other files in the directory are never deleted.
                filePaths = Directory.GetFiles(telemetryDirPath)
                    .Where(filePath =>
                        filePath.EndsWith(StringTable.GetString(29613)))
                    .ToList();

                foreach (string filePath in filePaths)
                {
                    // This per-file catch means a locked or vanished file skips only itself, and
                    // the loop goes on to the remaining files.
                    try
                    {
                        var fileInfo = new FileInfo(filePath);

                        // Check if the file is older than the retention period.
                        if (fileInfo.CreationTime
                            < DateTime.UtcNow.AddDays(ConstantTable.GetDouble(8)))
                        {
                            // Wipe the file.
                            File.Delete(filePath);
                        }
                    }
                    catch
                    {
                        // If any issue with clean up is faced continue anyway.
                    }
                }
            }
            catch
            {
                // If any issue with clean up is faced, continue anyway.
            }
        }
    }
}
namespace AlleNo.Extensions
{
    /// <summary>
    /// A trial state cache to only actual check for DevStatus.JSON
    /// anonymous key expiration not every time the check is made.
    /// </summary>
    [Encrypt("TrialStatusCache")]
    [UseSafeDeserialization(true)]
    internal class TrialStatusCache : SignedDataFile<TrialStatusCache>
    {
        private string machineId;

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

        private DateTime? trialExpirationDate;

        [JsonProperty("TrialExpirationDate")]
        public DateTime? TrialExpirationDate
        {
            get
            {
                return trialExpirationDate;
            }

            set
            {
                trialExpirationDate = value;
            }
        }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public override string Identifier
        {
            get
            {
                // A missing MachineId yields an empty identifier instead of null.
                return MachineId ?? "";
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TrialStatusCache" /> class.
        /// </summary>
        public TrialStatusCache()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TrialStatusCache" /> class.
        /// </summary>
        /// <param name="trialStatusCache">The tc.</param>
        /// <param name="error">The error.</param>
        /// <param name="expiration">The expiration.</param>
        public TrialStatusCache(TrialStatusCache trialStatusCache, string error, DateTime expiration)
        {
            // Only MachineId is copied from the given cache. Its timestamp and checksum are not
            // carried over, and a new checksum is computed for this instance.
            MachineId = trialStatusCache.MachineId;
            Error = error;
            TrialExpirationDate = expiration;
            Checksum = ComputeChecksum();
        }

        /// <summary>
        /// Gets a value indicating whether the cache is valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if valid; otherwise, <c>false</c>.
        /// </value>
        [JsonIgnore]
        public override bool IsValid
        {
            get
            {
                // The cache is valid only with a non-empty Error, an expiration date and a
                // matching checksum. A cache missing any of these is rejected.
                if (!string.IsNullOrEmpty(Error))
                {
                    if (TrialExpirationDate != null)
                    {
                        if (!string.IsNullOrEmpty(Checksum))
                        {
                            return Checksum == ComputeChecksum();
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Computes the checksum of the data.
        /// </summary>
        /// <returns>
        /// The checksum.
        /// </returns>
        public override string ComputeChecksum()
        {
            // As in DevStatus, the "|" separators and the field order define the hash, and
            // changing either makes every saved cache fail IsValid. UtcTimestamp is included even
            // though the constructor does not set it, so a timestamp assigned later has to be in
            // place before the checksum is compared.
            string stringToHash = string.Format(
                "{0}|{1}|{2}|{3}",
                Error,
                MachineId,
                TrialExpirationDate,
                UtcTimestamp);
            return Hashing.ComputeHash(stringToHash);
        }

    }
}
