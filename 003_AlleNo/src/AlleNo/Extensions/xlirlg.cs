/*
 * A plain data object, serialized with Newtonsoft.Json under fixed JSON names, that carries a
 * license key, a message, an optional date range and a flag. It derives from xlirlb. The
 * constructor sets the flag to true, so a new object starts with it on.
 */
using Newtonsoft.Json;
using System;

namespace AlleNo.Extensions
{
    class xlirlg : xlirlb
    {
        private string licenseKey;
        [JsonProperty("LicenseKey")]
        public string rxrboj
        { 
            get 
            { 
                return licenseKey; 
            } 
            set 
            { 
                licenseKey = value; 
            } 
        } 
        private string message;
        [JsonProperty("Message")]
        public string gdndxw
        { 
            get 
            { 
                return message; 
            } 
            set 
            { 
                message = value; 
            } 
        } 
        /// <summary>
        /// Both dates are nullable, so a JSON document that omits them or gives null leaves them
        /// null instead of DateTime.MinValue.
        /// </summary>
        private DateTime? dateFrom;
        [JsonProperty("DateFrom")]
        public DateTime? gdndxx
        { 
            get 
            { 
                return dateFrom; 
            } 
            set 
            { 
                dateFrom = value; 
            } 
        } 
        private DateTime? dateTo;
        [JsonProperty("DateTo")]
        public DateTime? gdndxy
        { 
            get 
            { 
                return dateTo; 
            } 
            set 
            { 
                dateTo = value; 
            } 
        } 
        private bool internalBlockList;
        [JsonProperty("InternalBlockList")]
        public bool gdndxz
        { 
            get 
            { 
                return internalBlockList; 
            } 
            set 
            { 
                internalBlockList = value; 
            } 
        } 
        public xlirlg()
        {
            // Newtonsoft.Json runs this constructor before it fills in properties, so JSON without
            // "InternalBlockList" still deserializes with the flag true.
            internalBlockList = true;
        }
    }
}
