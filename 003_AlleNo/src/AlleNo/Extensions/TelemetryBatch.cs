/*
 * Holds a batch of telemetry events together with the product version, machine id and batch time,
 * mapped to snake_case JSON names for Newtonsoft.Json. Each property is a plain get/set over a
 * private field, with defaults only for the list and the timestamp.
 */
namespace AlleNo.Extensions
{
    internal class TelemetryBatch
    {


        /// <summary>
        /// The setter stores whatever it is given, null included, replacing the default empty list.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("events")]
        public System.Collections.Generic.List<TelemetryEvent> Events
        {
            get
            {
                return events;
            }
            set
            {
                events = value;
            }
        }


        [Newtonsoft.Json.JsonProperty("product_version")]
        public string ProductVersion
        {
            get
            {
                return productVersion;
            }
            set
            {
                productVersion = value;
            }
        }


        [Newtonsoft.Json.JsonProperty("machine_id")]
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


        /// <summary>
        /// Batch timestamp in UTC.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("batch_timestamp")]
        public System.DateTime BatchTimestamp
        {
            get
            {
                return batchTimestamp;
            }
            set
            {
                batchTimestamp = value;
            }
        }


        /// <summary>
        /// Starts empty so a new batch serializes an empty array, not null.
        /// </summary>
        System.Collections.Generic.List<TelemetryEvent> events = new System.Collections.Generic.List<TelemetryEvent>();


        string productVersion;

        string machineId;

        /// <summary>
        /// Captured when the batch is constructed, not when it is serialized.
        /// </summary>
        System.DateTime batchTimestamp = System.DateTime.UtcNow;
    }
}
