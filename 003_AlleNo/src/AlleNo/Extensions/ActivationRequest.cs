/*
 * Holds the fields of a license activation request and moves them between three forms: JSON
 * through the JsonProperty names, a query string, and an indented JSON dump for ToString. Create
 * fills the key and location from the caller and takes the machine id, project id and
 * development-environment flag from helper calls. FromQueryString and ToQueryString build or read
 * `name=value` pairs, using names looked up through pmjcxa.qwfbnk, so the two methods must agree
 * on those lookups.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    ///     Represents the request object to activate. Do not modify JsonPropertyAttribute names.
    /// </summary>
	internal class ActivationRequest : pmjctt
	{
		private string licenseKey;

		/// <summary>
		/// Not read by FromQueryString and not written by ToQueryString, so it only travels through
		/// JSON.
		/// </summary>
		private bool onlyValidate;

		private bool getSubStatus;

		private string machineId;

		private string projectId;

		private string location;

		/// <summary>
		/// Nullable so that "not reported" stays distinct from false.
		/// </summary>
		private bool? developmentEnvironmentDetected;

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

		[JsonProperty("OnlyValidate")]
		public bool OnlyValidate
		{
			get
			{
				return onlyValidate;
			}
			set
			{
				onlyValidate = value;
			}
		}

		[JsonProperty("GetSubStatus")]
		public bool GetSubStatus
		{
			get
			{
				return getSubStatus;
			}
			set
			{
				getSubStatus = value;
			}
		}

		/// <summary>
		/// Returns the text before the first '@', or the whole key when there is no '@'. For
		/// example "ABC@XYZ" gives "ABC". A null key gives an empty string.
		/// </summary>
		public string KeyPrefix
		{
			get
			{
				if (LicenseKey != null)
				{
					return LicenseKey.Split(new char[1] { '@' })[0];
				}
				return "";
			}
		}

		[JsonProperty("MachineId")]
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

		[JsonProperty("ProjectId")]
		public string ProjectId
		{
			get
			{
				return projectId;
			}
			set
			{
				projectId = value;
			}
		}

		[JsonProperty("Location")]
		public string Location
		{
			get
			{
				return location;
			}
			set
			{
				location = value;
			}
		}

		[JsonProperty("DevelopmentEnvironmentDetected")]
		public bool? DevelopmentEnvironmentDetected
		{
			get
			{
				return developmentEnvironmentDetected;
			}
			set
			{
				developmentEnvironmentDetected = value;
			}
		}

		/// <summary>
		/// Generate a new instance of <see cref="ActivationRequest"/>.
		/// </summary>
		/// <param name="licenseKey">The license key.</param>
		/// <param name="location">The current execution location.</param>
		/// <returns>The <see cref="ActivationRequest"/>.</returns>
		public static ActivationRequest Create<T>(string licenseKey, string location = null)
		{
			ActivationRequest result = new ActivationRequest();
			result.LicenseKey = licenseKey;
			// Machine and project ids come from helper calls and not from the caller, so every
			// request built here carries the current environment's values.
			result.MachineId = pmjctq.yskwhx();
			result.ProjectId = pmjctq.yskwhz();
			result.Location = location;
			result.DevelopmentEnvironmentDetected = pmjctz.gheret();
			return result;
		}

		public static ActivationRequest FromQueryString(string query)
		{
			ActivationRequest request = new ActivationRequest();
			// TrimStart removes every leading '?', and the rest is split into pairs on '&'.
			string[] pairs = query.TrimStart('?').Split('&');
			foreach (string pair in pairs)
			{
				string[] parts = pair.Split('=');
				// Pairs with no '=' are skipped. When a value itself holds '=', the split gives
				// more than two parts and the value becomes "". For example "a=b=c" yields an
				// empty value.
				if (parts.Length >= 2)
				{
					string name = parts[0];
					string value = ((parts.Length == 2) ? parts[1] : "");
					if (name == pmjcxa.qwfbnk(26269))
					{
						request.LicenseKey = value;
					}
					else if (name == pmjcxa.qwfbnk(26288))
					{
						// The value is ignored: the presence of this name alone turns the flag on.
						request.GetSubStatus = true;
					}
					else if (name == pmjcxa.qwfbnk(26287))
					{
						request.MachineId = value;
					}
					else if (name == pmjcxa.qwfbnk(26969))
					{
						request.ProjectId = value;
					}
					else if (name == pmjcxa.qwfbnk(27001))
					{
						request.Location = value;
					}
					else if (name == pmjcxa.qwfbnk(26976))
					{
						// bool.Parse accepts only "true" or "false" in any case and throws
						// FormatException otherwise, an empty value included. The exception
						// escapes from FromQueryString.
						request.DevelopmentEnvironmentDetected = bool.Parse(value);
					}
				}
			}
			// Unknown names are ignored, and when a name repeats, the later pair overwrites the
			// earlier one.
			return request;
		}

		public string ToQueryString()
		{
			// The values are inserted without URL encoding, and null values become empty text. The
			// nullable flag is formatted as "True", "False" or empty text. OnlyValidate and
			// GetSubStatus are not included.
			return string.Concat(new string[9]
			{
				pmjcxa.qwfbnk(26699),
				LicenseKey,
				pmjcxa.qwfbnk(26733),
				MachineId,
				pmjcxa.qwfbnk(26649),
				ProjectId,
				pmjcxa.qwfbnk(26686),
				Location,
				string.Format(pmjcxa.qwfbnk(26819), DevelopmentEnvironmentDetected)
			});
		}

		public override string ToString()
		{
			return JsonConvert.SerializeObject(this, Formatting.Indented);
		}
	}
}
