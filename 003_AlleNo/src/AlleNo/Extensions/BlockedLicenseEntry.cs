/*
 * Holds one entry of a blocked-license list as read from or written to JSON by Newtonsoft: the
 * key, a message, an optional date window and a flag. It derives from tvelex and sets only the
 * flag's starting value itself.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class BlockedLicenseEntry : tvelex
    {
        private string licenseKey;
        private string message;
        private DateTime? dateFrom;
        private DateTime? dateTo;
        private bool internalBlockList;

        [JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get => licenseKey;
            set => licenseKey = value;
        }

        [JsonProperty("Message")]
        public string Message
        {
            get => message;
            set => message = value;
        }

        [JsonProperty("DateFrom")]
        public DateTime? DateFrom
        {
            get => dateFrom;
            set => dateFrom = value;
        }

        [JsonProperty("DateTo")]
        public DateTime? DateTo
        {
            get => dateTo;
            set => dateTo = value;
        }

        [JsonProperty("InternalBlockList")]
        public bool InternalBlockList
        {
            get => internalBlockList;
            set => internalBlockList = value;
        }

        public BlockedLicenseEntry()
        {
            // Newtonsoft runs this constructor before it applies JSON values, so the flag keeps
            // the value from tvelid.vlqgvg(1) only when the JSON has no InternalBlockList field.
            internalBlockList = tvelid.vlqgvg(1) != 0;
        }
    }
}
