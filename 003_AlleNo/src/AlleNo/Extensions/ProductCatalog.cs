using System;
using System.Collections.Generic;
using System.IO;
using TorteNo.Properties;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Looks up product values by key in a JSON list embedded as a resource; the resource is read
	/// and parsed again on every lookup.
	/// </summary>
	internal static class ProductCatalog
	{
		private static readonly string DefaultValue = StringTable.Get(23428);

		/// <summary>
		/// Returns false with value null for a blank key or a key with no entry; a found entry with
		/// an empty value yields DefaultValue instead.
		/// </summary>
		public static bool TryGetValue(string key, out string value)
		{
			value = null;
			if (string.IsNullOrWhiteSpace(key))
			{
				return Constants.GetInt(0) != 0;
			}
			string json = ReadEmbeddedCatalog();
			List<CatalogEntry> entries = ParseEntries(json);
			// Key match is exact and case-sensitive; with duplicate keys, the first entry in list
			// order wins.
			CatalogEntry entry = entries.Find(item => item.Key == key);
			if (entry == null)
			{
				return Constants.GetInt(0) != 0;
			}
			value = string.IsNullOrEmpty(entry.Value) ? DefaultValue : entry.Value;
			return Constants.GetInt(1) != 0;
		}

		/// <summary>
		/// Never returns null: bad JSON is logged and a literal "null" document both give an empty
		/// list.
		/// </summary>
		public static List<CatalogEntry> ParseEntries(string json)
		{
			try
			{
				List<CatalogEntry> list = JsonConvert.DeserializeObject<List<CatalogEntry>>(json);
				if (list == null)
				{
					list = new List<CatalogEntry>();
				}
				return list;
			}
			catch (Exception ex)
			{
				IronSoftware.Logger.Log(StringTable.Get(23510) + ex.Message + StringTable.Get(23430), (ConsoleColor)Constants.GetInt(4));
				return new List<CatalogEntry>();
			}
		}

		public static string SerializeEntries(List<CatalogEntry> entries)
		{
			return JsonConvert.SerializeObject((object)entries, (Newtonsoft.Json.Formatting)Constants.GetInt(1));
		}

		/// <summary>
		/// Decodes the resource bytes with StreamReader's default encoding; both stream and reader
		/// are disposed even if reading throws.
		/// </summary>
		private static string ReadEmbeddedCatalog()
		{
			byte[] buffer = Resources.kkrqnd;
			MemoryStream memoryStream = new MemoryStream(buffer);
			try
			{
				StreamReader streamReader = new StreamReader(memoryStream);
				try
				{
					return streamReader.ReadToEnd();
				}
				finally
				{
					if (streamReader != null)
					{
						((IDisposable)streamReader).Dispose();
					}
				}
			}
			finally
			{
				if (memoryStream != null)
				{
					((IDisposable)memoryStream).Dispose();
				}
			}
		}
	}
}
