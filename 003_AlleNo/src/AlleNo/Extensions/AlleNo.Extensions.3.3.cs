/*
 * Holds five license fields as string properties that Newtonsoft.Json maps by their JsonProperty
 * names, so ToString emits them as JSON.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
	internal class LicenseInfo
	{
		private string productName;
		private string customerInfo;
		private string orderId;
		/// <summary>
		/// Starts as the result of udrmer.kmpgxr(45996), and keeps it when deserialized JSON lacks
		/// LicenseType.
		/// </summary>
		private string licenseType = udrmer.kmpgxr(45996);
		private string expiryString;
		[JsonProperty("ProductName")]
		public string ProductName
		{
			get
			{
				return productName;
			}
			set
			{
				productName = value;
			}
		}
		[JsonProperty("CustomerInfo")]
		public string CustomerInfo
		{
			get
			{
				return customerInfo;
			}
			set
			{
				customerInfo = value;
			}
		}
		[JsonProperty("OrderId")]
		public string OrderId
		{
			get
			{
				return orderId;
			}
			set
			{
				orderId = value;
			}
		}
		[JsonProperty("LicenseType")]
		public string LicenseType
		{
			get
			{
				return licenseType;
			}
			set
			{
				licenseType = value;
			}
		}
		[JsonProperty("ExpiryString")]
		public string ExpiryString
		{
			get
			{
				return expiryString;
			}
			set
			{
				expiryString = value;
			}
		}
		public override string ToString()
		{
			// With default settings, unset fields appear as null in the output.
			return JsonConvert.SerializeObject(this);
		}
	}

}
