/*
 * Holds a license check request that can be written out as indented JSON, as a labelled compact
 * string, or rebuilt from flat key:value text. Create fills the key with machine and project
 * identifiers from vrdbzm and leaves Location null. Parse fills fields one entry at a time.
 * KeyPrefix is derived from LicenseKey on every read.
 */
using System;
using Newtonsoft.Json;


namespace AlleNo.Extensions
{
	internal class LicenseRequest : vrdbzo
	{
		/// <summary>
		/// License key
		/// </summary>
		[JsonProperty("LicenseKey")]
		public string LicenseKey
		{
			get;
			set;
		}
		/// <summary>
		/// Whether only to validate the license
		/// </summary>
		[JsonProperty("OnlyValidate")]
		public bool OnlyValidate
		{
			get;
			set;
		}
		/// <summary>
		/// Whether to fetch the subscription status
		/// </summary>
		[JsonProperty("GetSubStatus")]
		public bool GetSubStatus
		{
			get;
			set;
		}
		/// <summary>
		/// Leading part of the license key
		/// </summary>
		public string KeyPrefix
		{
			get
			{
				// A null key gives an empty prefix instead of throwing; otherwise one segment of
				// the key, split on a separator character, is returned.
				if (LicenseKey != null)
				{
					return LicenseKey.Split((char)vrdcck.jwfyce(56))[vrdcck.jwfyce(0)];
				}
				return "";
			}
		}
		/// <summary>
		/// Current machine ID
		/// </summary>
		[JsonProperty("MachineId")]
		public string MachineId
		{
			get;
			set;
		}
		/// <summary>
		/// Current project ID
		/// </summary>
		[JsonProperty("ProjectId")]
		public string ProjectId
		{
			get;
			set;
		}
		/// <summary>
		/// Current site location
		/// </summary>
		[JsonProperty("Location")]
		public string Location
		{
			get;
			set;
		}

		public static LicenseRequest Create<T>(string licenseKey)
		{
			return new LicenseRequest
			{
				LicenseKey = licenseKey,
				MachineId = vrdbzm.tvlfhp(),
				ProjectId = vrdbzm.tvlfhr(),
				Location = null
			};
		}

		public static LicenseRequest Parse(string text)
		{
			LicenseRequest request = new LicenseRequest();
			// Only leading braces are trimmed, and a comma or colon inside a value splits that
			// value apart.
			string[] array = text.TrimStart("{".ToCharArray()).Split(",".ToCharArray());
			foreach (string entry in array)
			{
				string[] array2 = entry.Split(":".ToCharArray());
				string text2;
				if (array2.Length < vrdcck.jwfyce(5))
				{
					text2 = "";
				}
				else
				{
					text2 = array2[vrdcck.jwfyce(1)];
				}

				string text3 = text2;
				// Entries with any other part count are skipped, so the blank fallback in text3 is
				// never assigned to a field.
				if (array2.Length != vrdcck.jwfyce(5))
				{
					continue;
				}
				string text4 = array2[vrdcck.jwfyce(0)];
				// The key part is matched against five encoded names, each setting one property;
				// unknown keys are ignored.
				if (!(text4 == vrdccj.jwfycb(9167)))
				{
					if (!(text4 == vrdccj.jwfycb(8771)))
					{
						if (!(text4 == vrdccj.jwfycb(8732)))
						{
							if (!(text4 == vrdccj.jwfycb(8938)))
							{
								if (!(text4 == vrdccj.jwfycb(8857)))
								{
									continue;
								}
								request.Location = text3;
							}
							else
							{
								request.ProjectId = text3;
							}
						}
						else
						{
							request.MachineId = text3;
						}
					}
					else
					{
						// GetSubStatus comes from a constant comparison, not from the entry's
						// value text.
						request.GetSubStatus = vrdcck.jwfyce(1) == 1;
					}
				}
				else
				{
					request.LicenseKey = text3;
				}
			}
			return request;
		}

		public string ToCompactString()
		{
			// Null properties add nothing here, since string concatenation treats null as empty.
			return vrdccj.jwfycb(8230) + LicenseKey + vrdccj.jwfycb(8386) + MachineId + vrdccj.jwfycb(8398) + ProjectId + vrdccj.jwfycb(8410) + Location;
		}

		public override string ToString()
		{
			return JsonConvert.SerializeObject(this, Formatting.Indented);
		}
	}
}
