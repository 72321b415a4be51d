/*
 * Defines a JSON shape for license limits and counts, and an Azure Table Storage entity with three
 * integer columns and one string column beside the required key, timestamp and ETag members.
 * MapValue is a static lookup that turns a few listed integers into negative codes.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Azure;
using Azure.Data.Tables;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Every value is nullable, so a field absent from the JSON stays null instead of reading as
	/// zero.
	/// </summary>
	class LicenseLimits
	{
        [Newtonsoft.Json.JsonProperty("DevLimit")]
		public int? DevLimit { get; set; }

        [Newtonsoft.Json.JsonProperty("DevCount")]
		public int? DevCount { get; set; }

        [Newtonsoft.Json.JsonProperty("LocationLimit")]
		public int? LocationLimit { get; set; }

        [Newtonsoft.Json.JsonProperty("LocationCount")]
		public int? LocationCount { get; set; }

        [Newtonsoft.Json.JsonProperty("ProjectLimit")]
		public int? ProjectLimit { get; set; }

        [Newtonsoft.Json.JsonProperty("ProjectCount")]
		public int? ProjectCount { get; set; }

        [Newtonsoft.Json.JsonProperty("UpgradeUrl")]
		public string UpgradeUrl { get; set; }
	}

	/// <summary>
	/// PartitionKey and RowKey together identify the row, and ETag supports the table service's
	/// optimistic concurrency checks.
	/// </summary>
	class LicenseUsageEntity : ITableEntity
	{
		public string PartitionKey
		{
			get; set;
		}

		public string RowKey
		{
			get; set;
		}

		public DateTimeOffset? Timestamp
		{
			get; set;
		}

		public ETag ETag
		{
			get; set;
		}

		public int dgiqjh
		{
			get; set;
		}

		public int dgiqji
		{
			get; set;
		}

		public int dgiqjj
		{
			get; set;
		}
		
		public string dgiqjk
		{
			get; set;
		}

		/// <summary>
		/// For example, 37 gives -3, while any unlisted value such as 31 falls through to -1, so
		/// every result is negative.
		/// </summary>
		internal static int MapValue(int value)
		{
	    	return (value switch
	    	{
	    		30 => -16,
	    		32 => -56,
	    		34 => -12,
	    		37 => -3,
	    		38 => -62,
	    		41 => -6,
	    		43 => -4,
	    		44 => -15,
	    		47 => -49,
	    		49 => -29,
	    		50 => -31,
	    		53 => -2,
	    		55 => -32,
	    		_ => -1,
			}) ;
		}
	}
}
