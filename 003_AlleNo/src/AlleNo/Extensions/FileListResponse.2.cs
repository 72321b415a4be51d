/*
 * Holds a file-listing reply read from JSON: an "ok" flag, a list of FileEntry items and an error
 * string, all filled by the static Parse.
 */
namespace AlleNo.Extensions;

internal class FileListResponse
{
	private bool ok;
	private System.Collections.Generic.List<FileEntry> files;
	private string error;

	[Newtonsoft.Json.JsonProperty("ok")]
	public bool Ok
	{
		get { return ok; }
		set { ok = value; }
	}

	[Newtonsoft.Json.JsonProperty("files")]
	public System.Collections.Generic.List<FileEntry> Files
	{
		get { return files; }
		set { files = value; }
	}

	[Newtonsoft.Json.JsonProperty("error")]
	public string Error
	{
		get { return error; }
		set { error = value; }
	}

	/// <summary>
	/// Every exception from deserialization is caught and turned into null, so callers must check
	/// for null as well as Ok.
	/// </summary>
	public static FileListResponse Parse(string json)
	{
		try
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<FileListResponse>(json);
		}
		catch (System.Exception)
		{
			return null;
		}
	}
}
