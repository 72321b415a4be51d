/*
 * Holds a file listing reply: an ok flag, FileEntry items under "files" and error text. Parse
 * catches every exception and returns null. Files stays null when the reply lacks it.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents a file listing response object.
    /// </summary>
	internal class FileListResponse
	{
		private bool ok;

		private List<FileEntry> files;

		private string error;

		[JsonProperty("ok")]
		public bool Ok
		{
			get
			{
				return ok;
			}
			set
			{
				ok = value;
			}
		}

		[JsonProperty("files")]
		public List<FileEntry> Files
		{
			get
			{
				return files;
			}
			set
			{
				files = value;
			}
		}

		[JsonProperty("error")]
		public string Error
		{
			get
			{
				return error;
			}
			set
			{
				error = value;
			}
		}

		public static FileListResponse Parse(string json)
		{
			try
			{
				return JsonConvert.DeserializeObject<FileListResponse>(json);
			}
			catch (Exception)
			{
				// Malformed JSON and a deserialization failure both end here, so callers cannot
				// tell them apart.
				return null;
			}
		}
	}
}
