/*
 * Holds the license key status returned by the backend, with nullable fields so that a value the
 * reply leaves out stays null instead of zero or false. ToString writes compact JSON, unlike the
 * indented output of the activation classes.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents the license key status object from the backend. Do not modify JsonPropertyAttribute names.
    /// </summary>
	internal class KeyStatusResponse : pmjctt
	{
		private string licenseKey;

		/// <summary>
		/// Its values are defined by pmjcup, and a null value means the reply gave no status.
		/// </summary>
		private pmjcup? status;

		/// <summary>
		/// Each limit is nullable, so a missing limit reads as null and never as 0.
		/// </summary>
		private int? devLimit;

		private int? locationLimit;

		private int? projectLimit;

		private string upgradeUrl;

		private bool? whitelist;

		private string whitelistReason;

		private bool? overuse;

		private bool? emailSent;

		[JsonProperty("LicenseKey")]
		public string LicenseKey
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

		[JsonProperty("Status")]
		public pmjcup? Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}

		[JsonProperty("DevLimit")]
		public int? DevLimit
		{
			get
			{
				return devLimit;
			}
			set
			{
				devLimit = value;
			}
		}

		[JsonProperty("LocationLimit")]
		public int? LocationLimit
		{
			get
			{
				return locationLimit;
			}
			set
			{
				locationLimit = value;
			}
		}

		[JsonProperty("ProjectLimit")]
		public int? ProjectLimit
		{
			get
			{
				return projectLimit;
			}
			set
			{
				projectLimit = value;
			}
		}

		/// <summary>
		/// The JSON name uses "URL" in capitals, so it must match the backend exactly and cannot be
		/// derived from the property name.
		/// </summary>
		[JsonProperty("UpgradeURL")]
		public string UpgradeUrl
		{
			get
			{
				return upgradeUrl;
			}
			set
			{
				upgradeUrl = value;
			}
		}

		[JsonProperty("Whitelist")]
		public bool? Whitelist
		{
			get
			{
				return whitelist;
			}
			set
			{
				whitelist = value;
			}
		}

		[JsonProperty("WhitelistReason")]
		public string WhitelistReason
		{
			get
			{
				return whitelistReason;
			}
			set
			{
				whitelistReason = value;
			}
		}

		[JsonProperty("Overuse")]
		public bool? Overuse
		{
			get
			{
				return overuse;
			}
			set
			{
				overuse = value;
			}
		}

		[JsonProperty("EmailSent")]
		public bool? EmailSent
		{
			get
			{
				return emailSent;
			}
			set
			{
				emailSent = value;
			}
		}

		public override string ToString()
		{
			// Uses default settings, so null fields are written as JSON nulls and not left out.
			return JsonConvert.SerializeObject(this);
		}
	}
}
