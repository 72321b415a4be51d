using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents a single file in a file listing response.
    /// </summary>
	internal class FileEntry
	{
		private string id;

		private string title;

		/// <summary>
		/// Parsing reads these JSON names; a renamed attribute leaves the values null without
		/// error.
		/// </summary>
		[JsonProperty("id")]
		public string Id
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		[JsonProperty("title")]
		public string Title
		{
			get
			{
				return title;
			}
			set
			{
				title = value;
			}
		}
	}
}
