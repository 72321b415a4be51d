/*
 * Splits text of the form base?query at its first '?'. The part before it becomes the trimmed base
 * URI, and the rest goes to QuerySettings.Parse. Each setter sets formatted back to null.
 */
using System;

namespace AlleNo.Extensions
{
	internal sealed class QueryAddress
	{
		private string baseUri;
		private QuerySettings settings;
		private string formatted;

		public string BaseUri
		{
			set
			{
				baseUri = value;
				formatted = null;
			}
		}

		public QuerySettings Settings
		{
			get
			{
				return settings;
			}
			set
			{
				settings = value;
				formatted = null;
			}
		}

		public static QueryAddress Parse(string text)
		{
			if (text == null)
			{
				throw new System.ArgumentNullException("s");
			}
			if (text.Length == 0)
			{
				throw new System.ArgumentException("Cannot parse an empty string");
			}
			QueryAddress address = new QueryAddress();

			// Parse the base URI
			int index = text.IndexOf('?');
			// Only the first '?' splits, so "a?b?k=v" gives base "a" and hands "b?k=v" to
			// QuerySettings.Parse; text with no '?' is rejected here.
			if (index == -1)
			{
				throw new System.ArgumentException("Expecting the query string to follow the '?' character.");
			}
			address.BaseUri = text.Substring(0, index).Trim();
			// Parse throws on an empty rest, so "a?" fails at this call.
			address.Settings = QuerySettings.Parse(text.Substring(index + 1));

			return address;
		}

		internal QueryAddress()
		{
		}
	}
}
