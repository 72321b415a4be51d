/*
 * Holds an upload reply read from JSON: an "ok" flag, the file id, an upload URL and an error
 * string, all filled by the static Parse.
 */
namespace AlleNo.Extensions;

internal class FileUploadResponse
{
	private bool ok;
	private string fileId;
	private string uploadUrl;
	private string error;

	[Newtonsoft.Json.JsonProperty("ok")]
	public bool Ok
	{
		get { return ok; }
		set { ok = value; }
	}

	[Newtonsoft.Json.JsonProperty("file_id")]
	public string FileId
	{
		get { return fileId; }
		set { fileId = value; }
	}

	[Newtonsoft.Json.JsonProperty("upload_url")]
	public string UploadUrl
	{
		get { return uploadUrl; }
		set { uploadUrl = value; }
	}

	[Newtonsoft.Json.JsonProperty("error")]
	public string Error
	{
		get { return error; }
		set { error = value; }
	}

	/// <summary>
	/// Returns null instead of throwing when the text can't be deserialized, because every
	/// exception is caught.
	/// </summary>
	public static FileUploadResponse Parse(string json)
	{
		try
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<FileUploadResponse>(json);
		}
		catch (System.Exception)
		{
			return null;
		}
	}
}
