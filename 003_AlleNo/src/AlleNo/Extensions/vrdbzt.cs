/*
 * Holds a license key together with a message, an optional date range and a block-list flag.
 * Newtonsoft.Json maps each property to the name in its attribute, so the JSON names stay fixed
 * whatever the C# property is called.
 */
namespace AlleNo.Extensions
{
	using System;

	internal class vrdbzt : vrdbzo
	{
		[Newtonsoft.Json.JsonPropertyAttribute("LicenseKey")]
		public string xivmhk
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

		private string licenseKey;
		private string message;
		private System.Nullable<System.DateTime> dateFrom;

		private System.Nullable<System.DateTime> dateTo;

		private bool internalBlockList;
		[Newtonsoft.Json.JsonPropertyAttribute("Message")]
		public string jwihaz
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
		[Newtonsoft.Json.JsonPropertyAttribute("DateFrom")]
		public System.Nullable<System.DateTime> jwihba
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
		[Newtonsoft.Json.JsonPropertyAttribute("DateTo")]
		public System.Nullable<System.DateTime> jwihbb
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
		[Newtonsoft.Json.JsonPropertyAttribute("InternalBlockList")]
		public bool jwihbc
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
		/// <summary>
		/// The block-list flag starts from the jwfyce(1) flag rather than false. JSON without
		/// InternalBlockList keeps that value after deserialization.
		/// </summary>
		public vrdbzt()
		{
			internalBlockList = vrdcck.jwfyce(1) != 0;
		}
	}
}
