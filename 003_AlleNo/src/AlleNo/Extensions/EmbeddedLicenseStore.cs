using System;
using System.Collections.Generic;
using System.IO;
using IronSoftware;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Checks a license key against the list of entries bundled as a resource in this assembly.
	/// </summary>
	internal static class EmbeddedLicenseStore
	{
		public static bool TryMatchEmbeddedLicense(string licenseKey, fhawpe license, out string message)
		{
			KeyMatcher matcher = new KeyMatcher();
			message = null;
			if (string.IsNullOrWhiteSpace(licenseKey))
			{
				// A blank key never matches, so the bundled list is not read.
				return fhawrd.mftaav(0) != 0;
			}
			// Entries store a derived form of the key, so the key is converted before comparing,
			// never compared as typed.
			matcher.KeyHash = fhawnv.dsbtjd(licenseKey ?? "");
			string json = ReadEmbeddedResource();
			List<fhawoj> entries = ParseEntries(json);
			// The first entry whose stored value equals the derived key wins; any later duplicates
			// are ignored.
			fhawoj entry = entries.Find(new Predicate<fhawoj>(matcher.Matches));
			// A matching entry still fails unless its own check passes for the license's date
			// value.
			if (entry != null && entry.hvhuax(new DateTime?(license.xwlbfp)))
			{
				message = fhawnn.tuwotd(license, entry.dqnxoc);
				return fhawrd.mftaav(1) != 0;
			}
			return fhawrd.mftaav(0) != 0;
		}

		public static List<fhawoj> ParseEntries(string json)
		{
			try
			{
				// Deserializing JSON "null" gives null, which becomes an empty list so callers can
				// always call Find.
				List<fhawoj> entries = JsonConvert.DeserializeObject<List<fhawoj>>(json);
				if (entries == null)
				{
					entries = new List<fhawoj>();
				}
				return entries;
			}
			catch (Exception ex)
			{
				// Malformed JSON is logged and treated as an empty list, so no embedded key can
				// match.
				Logger.Log(fhawrc.mftaas(28819) + ex.Message + fhawrc.mftaas(28921), (ConsoleColor)fhawrd.mftaav(4));
				return new List<fhawoj>();
			}
		}

		public static string SerializeEntries(List<fhawoj> entries)
		{
			return JsonConvert.SerializeObject(entries, Formatting.Indented);
		}

		private static string ReadEmbeddedResource()
		{
			byte[] data = TorteNo.Properties.Resources.ntilym;
			using (MemoryStream stream = new MemoryStream(data))
			using (StreamReader reader = new StreamReader(stream))
			{
				return reader.ReadToEnd();
			}
		}

		private sealed class KeyMatcher
		{
			public string KeyHash;

			public KeyMatcher()
			{
			}

			internal bool Matches(fhawoj entry)
			{
				return entry.xuvsxk == KeyHash;
			}
		}
	}
}
