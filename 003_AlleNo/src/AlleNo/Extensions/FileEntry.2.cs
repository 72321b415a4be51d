/*
 * JSON model of one file item, mapping the "id" and "title" keys onto two string properties.
 */
namespace AlleNo.Extensions;

internal class FileEntry
{
	private string id;
	private string title;

	[Newtonsoft.Json.JsonProperty("id")]
	public string Id
	{
		get { return id; }
		set { id = value; }
	}

	[Newtonsoft.Json.JsonProperty("title")]
	public string Title
	{
		get { return title; }
		set { title = value; }
	}
}
