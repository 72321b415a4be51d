/*
 * Holds the outcome of an online check as a JSON record: a response that must equal one of two
 * fixed strings, identifying fields, and a stored hash. The constructor fills the fields and
 * stores the hash from yuxxbj. xktfkd accepts the record only when the required fields are set and
 * the stored hash matches a fresh one. xktfke reports expiry using a lifetime chosen by the
 * response.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
	[ldygwj(true)]
	[ldygwi("OnlineValidation")]
	internal class ldyguo : ldygwh<ldyguo>
	{
		private static readonly int ValidLifetimeSeconds = ldygyl.efufku(1050);

		private static readonly int InvalidLifetimeSeconds = ldygyl.efufku(1051);

		public static readonly string ValidResponse = ldygyk.efufkr(31532);

		public static readonly string InvalidResponse = ldygyk.efufkr(31528);

		[JsonProperty("Response")]
		public string Response
		{
			get;
			set;
		}

		[JsonProperty("MachineId")]
		public string MachineId
		{
			get;
			set;
		}

		[JsonProperty("ProjectId")]
		public string ProjectId
		{
			get;
			set;
		}

		[JsonProperty("Location")]
		public string Location
		{
			get;
			set;
		}

		[JsonProperty("NumberOfConnectionsFailed")]
		public int? NumberOfConnectionsFailed
		{
			get;
			set;
		}

		[JsonIgnore]
		public override bool xktfkd
		{
			get
			{
				// The hash is rebuilt from the current fields, so changing any hashed field after
				// hfjxua was stored makes this false.
				return !string.IsNullOrEmpty(hfjxtw) && !string.IsNullOrEmpty(Response) && !string.IsNullOrEmpty(hfjxtx) && hfjxty.HasValue && !string.IsNullOrEmpty(hfjxua) && hfjxua == this.yuxxbj() && (Response == ValidResponse || Response == InvalidResponse);
			}
		}

		[JsonIgnore]
		public override bool xktfke
		{
			get
			{
				var time = hfjxtz;
				// A missing hfjxtz counts as expired.
				if (time.HasValue)
				{
					if (Response != null && Response == InvalidResponse && Response != ValidResponse)
					{
						var expiration = hfjxtz?.AddSeconds(InvalidLifetimeSeconds);
						var now = DateTime.UtcNow;
						return expiration.HasValue ? expiration.Value < now : true;
					}
					// Any response other than InvalidResponse, including null, uses the valid
					// lifetime.
					var expiration1 = hfjxtz?.AddSeconds(ValidLifetimeSeconds);
					var now1 = DateTime.UtcNow;
					return expiration1.HasValue ? expiration1.Value < now1 : true;
				}
				return true;
			}
		}

		public ldyguo()
		{
		}

		public ldyguo(string identifier, bool isValid, string details, DateTime createdAt, int? failedConnections = default)
		{
			hfjxtw = identifier;
			Response = isValid ? ValidResponse : InvalidResponse;
			hfjxtx = details;
			hfjxty = createdAt;
			// This runs after the fields above are set, so they are included in the stored hash.
			hfjxua = yuxxbj();
			if (failedConnections.HasValue)
			{
				NumberOfConnectionsFailed = failedConnections;
			}
		}

		public override string yuxxbj()
		{
			var rawHashString = $"{hfjxtw}-{MachineId}-{ProjectId}-{Location}-{Response}-{hfjxtx}-{hfjxty}-{hfjxtz}";
			return ldygux.jfglwe(rawHashString);
		}
	}
}
