/*
 * Defines a license summary, shown as indented JSON or a labelled one-line text, and an Azure
 * Tables entity holding three integer usage counters per row.
 */
using Azure.Data.Tables;
using Azure;
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
	//Class to hold license summary data
	internal class LicenseSummary
	{
		[JsonProperty("ProductName")]
		public string ProductName
		{
			get;
			set;
		}
		[JsonProperty("CustomerOrderInfo")]
		public string CustomerOrderInfo
		{
			get;
			set;
		}
		[JsonProperty("LicenseType")]
		public string LicenseType
		{
			get;
			set;
		}
		[JsonProperty("ExpiryString")]
		public string ExpiryString
		{
			get;
			set;
		}
		[JsonProperty("KeyExpired")]
		public bool KeyExpired
		{
			get;
			set;
		}
		public override string ToString()
		{
			return JsonConvert.SerializeObject(this, Formatting.Indented);
		}
		public string ToDisplayString(bool expired = false)
		{
			// The expired argument, not the KeyExpired property, picks which of two status labels
			// appears; the default false selects the second.
			return vrdccj.jwfycb(8341) + ProductName + vrdccj.jwfycb(11783) + CustomerOrderInfo + vrdccj.jwfycb(12004) + LicenseType + vrdccj.jwfycb(12021) + ((expired ? 1 : 0) != 0 ? vrdccj.jwfycb(11954) : vrdccj.jwfycb(11996)) + vrdccj.jwfycb(11966) + ExpiryString;
		}
	}

	//Table entity with usage counters
	internal class LicenseUsageEntity : ITableEntity
	{
		//Required members
		public string PartitionKey
		{
			get;
			set;
		}
		public string RowKey
		{
			get;
			set;
		}
		public DateTimeOffset? Timestamp
		{
			get;
			set;
		}
		public ETag ETag
		{
			// Azure Tables uses the ETag to reject a write made from a stale copy of the row.
			get;
			set;
		}
		public int Counter1
		{
			// Each counter is stored as its own integer column in the row identified by
			// PartitionKey and RowKey.
			get;
			set;
		}
		public int Counter2
		{
			get;
			set;
		}
		public int Counter3
		{
			get;
			set;
		}

	}
}
