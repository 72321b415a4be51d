/*
 * Carries one license key's status for Json.NET: the key, a message, an optional validity window
 * and a block-list flag, each under a fixed JSON name.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseStatusEntry : paisce
    {
        private string licenseKey;
        [JsonProperty("LicenseKey")]
        public string LicenseKey { 
            get { 
                return licenseKey;
            } 
            set { 
                licenseKey = value;
            }
        }
        private string message;
        [JsonProperty("Message")]
        public string Message { 
            get { 
                return message;
            } 
            set { 
                message = value;
            }
        }
        /// <summary>
        /// Nullable so that a missing date in the JSON stays null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? dateFrom;
        [JsonProperty("DateFrom")]
        public DateTime? DateFrom { 
            get { 
                return dateFrom;
            } 
            set { 
                dateFrom = value;
            }
        }
        private DateTime? dateTo;
        [JsonProperty("DateTo")]
        public DateTime? DateTo { 
            get { 
                return dateTo;
            } 
            set { 
                dateTo = value;
            }
        }
        private bool internalBlockList;
        [JsonProperty("InternalBlockList")]
        public bool InternalBlockList { 
            get { 
                return internalBlockList;
            } 
            set { 
                internalBlockList = value;
            }
        }

        /// <summary>
        /// Json.NET calls this constructor before it sets any properties, so this InternalBlockList
        /// value stays in place whenever the JSON omits that property.
        /// </summary>
        public LicenseStatusEntry() : base()
        {
            internalBlockList = paisfm.wxhjtb(1) != 0;
        }
    }
}
