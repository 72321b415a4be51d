/*
 * Holds a validation record that is serialized to JSON, with a response, machine, project and
 * location fields and a failed-connection count, alongside the inherited values oemiow, oemiox,
 * oemioy, oemioz and oemipa. The constructor fills the record and stamps oemipa with wrefng(),
 * which formats the fields and passes the text to nknusd.vespjl. oemipf accepts the record only
 * when the required values are present, oemipa equals a fresh wrefng() result, and Response is one
 * of the two known strings. oemipg decides expiry from oemioz, with the length of time chosen by
 * Response.
 */
#pragma warning disable
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    [nknutp("OnlineValidation")]
    [nknutq(true)]
    internal class OnlineValidation : nknuto<OnlineValidation>
    {
        /// <summary>
        /// Loads both expiry lengths and both recognised response strings once, before any instance
        /// is used, by numeric key from nknuvs and nknuvr.
        /// </summary>
        static OnlineValidation()
        {
            DefaultExpirySeconds = nknuvs.gpkltw(1050);
            ConfirmedExpirySeconds = nknuvs.gpkltw(1051);
            ConfirmedResponse = nknuvr.gpkltt(4828);
            UnconfirmedResponse = nknuvr.gpkltt(4824);
        }

        private static readonly int DefaultExpirySeconds;
        private static readonly int ConfirmedExpirySeconds;
        public static readonly string ConfirmedResponse;
        public static readonly string UnconfirmedResponse;

        private string response;
        private string machineId;
        private string projectId;
        private string location;
        /// <summary>
        /// Nullable, so a record whose JSON lacks this count keeps it null.
        /// </summary>
        private int? numberOfConnectionsFailed;

        [JsonProperty("Response")] public string Response { get => response; set => response = value; }

        [JsonProperty("MachineId")] public string MachineId { get => machineId; set => machineId = value; }

        [JsonProperty("ProjectId")] public string ProjectId { get => projectId; set => projectId = value; }

        [JsonProperty("Location")] public string Location { get => location; set => location = value; }

        [JsonProperty("NumberOfConnectionsFailed")] public int? NumberOfConnectionsFailed { get => numberOfConnectionsFailed; set => numberOfConnectionsFailed = value; }

        [JsonIgnore]
        public override bool oemipf
        {
            get
            {
                if (string.IsNullOrEmpty(oemiow))
                    return false;

                if (string.IsNullOrEmpty(Response))
                    return false;

                if (string.IsNullOrEmpty(oemiox))
                    return false;

                if (!oemioy.HasValue)
                    return false;

                if (string.IsNullOrEmpty(oemipa))
                    return false;

                // Recomputes the stamp, so changing any value that wrefng() formats after stamping
                // makes the record invalid.
                if (oemipa != wrefng())
                    return false;

                if (Response == ConfirmedResponse || Response == UnconfirmedResponse)
                    return true;

                return false;
            }
        }

        [JsonIgnore]
        public override bool oemipg
        {
            get
            {
                if (!oemioz.HasValue)
                    return true;

                // A non-null response that is neither known string counts as expired at once.
                if (Response != null && Response != UnconfirmedResponse)
                {
                    if (Response != ConfirmedResponse)
                        return true;

                    // With, say, 3600 seconds and oemioz at 10:00 UTC, the record expires once
                    // UtcNow passes 11:00.
                    var confirmedExpirationTime = oemioz?.AddSeconds(ConfirmedExpirySeconds);
                    var confirmedTimeNow = DateTime.UtcNow;
                    if (confirmedExpirationTime.HasValue)
                        return confirmedExpirationTime.GetValueOrDefault() < confirmedTimeNow;
                    return false;
                }

                // Null and unconfirmed responses both use the default length.
                var expirationTime = oemioz?.AddSeconds(DefaultExpirySeconds);
                var timeNow = DateTime.UtcNow;
                if (expirationTime.HasValue)
                    return expirationTime.GetValueOrDefault() < timeNow;
                return false;
            }
        }

        public OnlineValidation()
        {
        }

        public OnlineValidation(string identifier, bool isConfirmed, string details, DateTime validatedAt, int? failedConnections = null)
        {
            oemiow = identifier;
            Response = isConfirmed ? ConfirmedResponse : UnconfirmedResponse;
            oemiox = details;
            oemioy = validatedAt;
            oemipa = wrefng();

            // Assigned only when given, so omitting the argument leaves the count null.
            if (failedConnections != null) NumberOfConnectionsFailed = failedConnections;
        }

        public override string wrefng()
        {
            var format = nknuvr.gpkltt(4750);
            // Null arguments format as empty text, and the two dates use the current culture, so
            // the resulting text depends on that setting.
            var data1 = string.Format(format,
                oemiow,
                MachineId,
                ProjectId,
                Location,
                Response,
                oemiox,
                oemioy,
                oemioz
            );

            return nknusd.vespjl(data1);
        }
    }
}
#pragma warning restore
