/*
 * Holds a license-key validation reply read with Newtonsoft.Json, mapping each JSON property by
 * its exact name onto a backing field.
 */
namespace AlleNo.Extensions
{
    using System;
    using Newtonsoft.Json;

    internal class LicenseKeyValidationResponse : ResponseBase
    {
        private string _licenseKey;
        private string _message;
        private DateTime? _dateFrom;
        private DateTime? _dateTo;
        private bool _fallbackToLocalBlockList;

        [JsonProperty("LicenseKey")]
        public string LicenseKey 
        {
            get { return _licenseKey; }
            set { _licenseKey = value; }
        }

        [JsonProperty("Message")]
        public string Message 
        {
            get { return _message; }
            set { _message = value; }
        }

        [JsonProperty("DateFrom")]
        public DateTime? DateFrom 
        {
            get { return _dateFrom; }
            set { _dateFrom = value; }
        }

        [JsonProperty("DateTo")]
        public DateTime? DateTo 
        {
            get { return _dateTo; }
            set { _dateTo = value; }
        }

        /// <summary>
        /// The JSON name InternalBlockList is stored in the _fallbackToLocalBlockList field.
        /// </summary>
        [JsonProperty("InternalBlockList")]
        public bool InternalBlockList 
        {
            get { return _fallbackToLocalBlockList; }
            set { _fallbackToLocalBlockList = value; }
        }

        /// <summary>
        /// Newtonsoft.Json runs this constructor and then sets only the properties present, so a
        /// reply without InternalBlockList leaves it true while missing dates stay null.
        /// </summary>
        public LicenseKeyValidationResponse()
        {
            _fallbackToLocalBlockList = true;
        }
    }
}
