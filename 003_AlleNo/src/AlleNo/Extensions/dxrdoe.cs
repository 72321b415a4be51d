/*
 * Looks up a string value by key in a JSON list embedded as a resource, and converts such lists to
 * and from JSON text. Each lookup reads the resource bytes as text, parses them with yrokys and
 * searches the resulting list, so nothing is cached between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TorteNo.Properties;
using Newtonsoft.Json;

namespace AlleNo.Extensions;

internal static class dxrdoe
{
	/// <summary>
	/// Used by yrokyr when the matched entry's upoqeq is null or empty.
	/// </summary>
	private static readonly string FallbackValue = dxrdqr.kfvkop(3331);

	public static bool yrokyr(string key, out string value)
	{
		value = null;
		// A null, empty or whitespace key returns early without reading the resource, and value
		// stays null.
		if (string.IsNullOrWhiteSpace(key))
		{
			return dxrdqs.kfvkos(0) != 0;
		}
		string json = ReadEmbeddedList();
		List<dxrdof> list = yrokys(json);
		// Matches with ordinal string equality. With duplicate keys the first entry in list order
		// wins, and no match yields null.
		dxrdof entry = list.Find(item => item.upoqep == key);
		if (entry == null)
		{
			// A missing key gives the same result as a blank key, again with value left null.
			return dxrdqs.kfvkos(0) != 0;
		}
		value = ((!string.IsNullOrEmpty(entry.upoqeq)) ? entry.upoqeq : FallbackValue);
		return dxrdqs.kfvkos(1) != 0;
	}

	public static List<dxrdof> yrokys(string json)
	{
		try
		{
			// Deserialization can return null, for example for the JSON literal null. That case is
			// turned into an empty list so callers can always call Find.
			List<dxrdof> list = JsonConvert.DeserializeObject<List<dxrdof>>(json);
			if (list == null)
			{
				list = new List<dxrdof>();
			}
			return list;
		}
		catch (Exception ex)
		{
			// Malformed JSON is logged rather than rethrown, so callers see an empty list, the
			// same as an absent key.
			IronSoftware.Logger.Log(dxrdqr.kfvkop(3410) + ex.Message + dxrdqr.kfvkop(3333), (ConsoleColor)dxrdqs.kfvkos(4));
			return new List<dxrdof>();
		}
	}

	public static string yrokyt(List<dxrdof> list)
	{
		return JsonConvert.SerializeObject(list, Formatting.Indented);
	}

	/// <summary>
	/// StreamReader decodes the bytes as UTF-8 unless a byte-order mark says otherwise. Both
	/// disposables are released before the text is returned.
	/// </summary>
	private static string ReadEmbeddedList()
	{
		byte[] data = Resources.piqqdh;
		using (MemoryStream memoryStream = new MemoryStream(data))
		{
			using (StreamReader streamReader = new StreamReader(memoryStream))
			{
				return streamReader.ReadToEnd();
			}
		}
	}
}
