/*
 * Persists license records as JSON files in a single directory, one file per product, optional
 * prefix and record type. Static members find, load and delete files, while instance members save
 * or delete one record. Loading reads the file either as raw bytes handed to vtthuz.qghrrf or as
 * plain text, depending on a vtthwe attribute on T. It then deserializes the text, drops expired
 * records and stores the path on the record. Saving stamps LastCheck and Checksum before
 * serializing. Most failures are logged and become a null result or an early return.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// The self-referencing constraint lets static members return the concrete subclass and read
    /// attributes declared on it; subclasses supply IsValid and ComputeChecksum.
    /// </summary>
    internal abstract class LocalLicenseData<T> where T : LocalLicenseData<T>
{
	public static readonly string FileExtension;


	public static readonly string AuxiliaryValueA;


	public static readonly string AuxiliaryValueB;


	private string licenseKey;


	private string productName;


	private DateTime? expirationDate;


	private DateTime? lastCheck;


	private string checksum;


	private string filePath;


	/// <summary>
	/// Starts empty, so file names carry no prefix segment unless one is set.
	/// </summary>
	private string filePrefix = "";


	/// <summary>
	/// Assigned only by LoadFromFile and SaveToFile, so a newly built record has no path and
	/// DeleteFile only logs.
	/// </summary>
	[JsonIgnore]
	public string? FilePath
	{
		get
		{
			return filePath;
		}
		private set
		{
			filePath = value;
		}
	}

	[JsonProperty("LicenseKey")]
	public string? LicenseKey
	{
		get
		{
			return licenseKey;
		}
		set
		{
			licenseKey = value;
		}
	}

	[JsonProperty("ProductName")]
	public string? ProductName
	{
		get
		{
			return productName;
		}
		set
		{
			productName = value;
		}
	}

	[JsonProperty("ExpirationDate")]
	public DateTime? ExpirationDate
	{
		get
		{
			return expirationDate;
		}
		set
		{
			expirationDate = value;
		}
	}

	[JsonProperty("LastCheck")]
	public DateTime? LastCheck
	{
		get
		{
			return lastCheck;
		}
		set
		{
			lastCheck = value;
		}
	}

	[JsonProperty("Checksum")]
	public string? Checksum
	{
		get
		{
			return checksum;
		}
		set
		{
			checksum = value;
		}
	}

	/// <summary>
	/// Read through reflection on each access; with no vtthwe attribute on T, files are read and
	/// written as plain text.
	/// </summary>
	[JsonIgnore]
	public static bool IsEncrypted
	{
		get
		{
			object[] customAttributes = typeof(T).GetCustomAttributes(typeof(vtthwe), inherit: true);
			if (customAttributes.Length == 0)
			{
				return false;
			}
			return ((vtthwe)customAttributes.First()).odtruc;
		}
	}

	/// <summary>
	/// Part of every file name, so changing the attribute or the class name means existing files
	/// are no longer matched by Load, LoadAll or DeleteAllOfType.
	/// </summary>
	[JsonIgnore]
	public static string? TypeName
	{
		get
		{
			object[] customAttributes = typeof(T).GetCustomAttributes(typeof(vtthwd), inherit: true);
			if (customAttributes.Length != 0)
			{
				return ((vtthwd)customAttributes.First()).lstkye;
			}
			return typeof(T).Name.Replace(vtthyf.xmfnpq(4130), "");
		}
	}

	/// <summary>
	/// A null ExpirationDate never expires, and a value exactly equal to the current UTC time does
	/// not count as expired yet.
	/// </summary>
	[JsonIgnore]
	public bool IsExpired
	{
		get
		{
			DateTime? dateTime = ExpirationDate;
			DateTime utcNow = DateTime.UtcNow;
			if (!dateTime.HasValue)
			{
				return false;
			}
			return dateTime.GetValueOrDefault() < utcNow;
		}
	}

	/// <summary>
	/// LoadAll and Load drop records that fail this check; LoadFromFile does not apply it.
	/// </summary>
	[JsonIgnore]
	public abstract bool IsValid { get; }

	/// <summary>
	/// SaveToFile calls this after updating LastCheck, so the checksum can cover the new timestamp.
	/// </summary>
	public abstract string ComputeChecksum();

	[JsonIgnore]
	public virtual string? FilePrefix
	{
		get
		{
			return filePrefix;
		}
		set
		{
			filePrefix = value;
		}
	}

	/// <summary>
	/// A record never checked returns false; otherwise the result is true when LastCheck is earlier
	/// than now shifted by vtthyg.xmfnpw(6) days.
	/// </summary>
	[JsonIgnore]
	public virtual bool IsCheckDue
	{
		get
		{
			DateTime? lastCheckTime = LastCheck;
			DateTime utcNow = DateTime.UtcNow;
			DateTime threshold = utcNow.AddDays(vtthyg.xmfnpw(6));
			if (!lastCheckTime.HasValue)
			{
				return false;
			}
			return lastCheckTime.GetValueOrDefault() < threshold;
		}
	}

	/// <summary>
	/// Runs once for each closed type T, so each subclass gets its own copies of these static
	/// fields.
	/// </summary>
	static LocalLicenseData()
	{
		FileExtension = vtthyf.xmfnpq(12234);
		AuxiliaryValueA = vtthyf.xmfnpq(12223);
		AuxiliaryValueB = vtthyf.xmfnpq(12182);
	}

	/// <summary>
	/// Returns an empty list when the directory is missing; files that cannot be read, are expired
	/// or fail IsValid are skipped.
	/// </summary>
	public static List<T> LoadAll()
	{
		string text = GetDirectory();
		if (!Directory.Exists(text))
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(4136) + text + vtthyf.xmfnpq(4122), ConsoleColor.DarkYellow);
			return new List<T>();
		}
		List<T> list = new List<T>();
		List<string> files = Directory.GetFiles(text).Where(file => file.EndsWith(TypeName + vtthyf.xmfnpq(12188) + FileExtension)).ToList();
		foreach (string file in files)
		{
			T? item = LoadFromFile(file);
			if (item != null && item.IsValid)
			{
				list.Add(item);
			}
		}
		return list;
	}

	/// <summary>
	/// Builds the path the same way Save does, so it finds a saved record only when productName and
	/// prefix match that record's ProductName and FilePrefix.
	/// </summary>
	public static T? Load(string? productName, string? prefix = "")
	{
		string text = BuildFilePath(productName, prefix);
		T? val = LoadFromFile(text);
		if (val == null)
		{
			return null;
		}
		if (!val.IsValid)
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(4273) + TypeName + vtthyf.xmfnpq(4275), ConsoleColor.DarkYellow);
			return null;
		}
		return val;
	}

	/// <summary>
	/// A null or missing path gives null, as do unreadable or malformed content and an expired
	/// record; an expired file stays on disk.
	/// </summary>
	public static T? LoadFromFile(string? path)
	{
		if (!File.Exists(path))
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(4455) + TypeName + vtthyf.xmfnpq(4449), ConsoleColor.DarkYellow);
			return null;
		}
		string? text = (IsEncrypted ? ReadEncrypted(path) : ReadPlain(path));
		LocalLicenseData<T>? obj = FromJson(text);
		if (obj == null)
		{
			return null;
		}
		if (obj.IsExpired)
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(4455) + TypeName + vtthyf.xmfnpq(4421), ConsoleColor.DarkYellow);
			return null;
		}
		obj.FilePath = path;
		return (T)obj;
	}

	/// <summary>
	/// The target path comes from ProductName and FilePrefix, so both must be set before calling.
	/// </summary>
	public void Save()
	{
		if (string.IsNullOrEmpty(ProductName))
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(4413) + TypeName + vtthyf.xmfnpq(4356), ConsoleColor.DarkYellow);
			return;
		}
		string text = BuildFilePath(ProductName, FilePrefix);
		SaveToFile(text);
	}

	/// <summary>
	/// The order matters: LastCheck is stamped first, the checksum is computed next, and only then
	/// is the JSON built, so the file carries both values. These properties stay changed even if
	/// the write fails.
	/// </summary>
	public void SaveToFile(string? path)
	{
		if (string.IsNullOrEmpty(ProductName))
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(4364) + TypeName + vtthyf.xmfnpq(4567), ConsoleColor.DarkYellow);
			return;
		}
		LastCheck = DateTime.UtcNow;
		Checksum = ComputeChecksum();
		string text = ToJson();
		if (string.IsNullOrEmpty(text))
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(4575) + TypeName + vtthyf.xmfnpq(4533), ConsoleColor.DarkYellow);
			return;
		}
		if (IsEncrypted)
		{
			WriteEncrypted(text, path);
			FilePath = path;
		}
		else
		{
			WritePlain(text, path);
			FilePath = path;
		}
	}

	/// <summary>
	/// A null input, usually from a failed read, and any deserialization exception both become
	/// null.
	/// </summary>
	public static T? FromJson(string? json)
	{
		T? val = null;
		if (json == null)
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(4521) + TypeName + vtthyf.xmfnpq(4725), ConsoleColor.DarkYellow);
			return null;
		}
		try
		{
			val = JsonConvert.DeserializeObject<T>(json);
		}
		catch (Exception ex)
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(4521) + TypeName + vtthyf.xmfnpq(4712) + ex.Message + vtthyf.xmfnpq(4683), ConsoleColor.DarkYellow);
			return null;
		}
		return val;
	}

	/// <summary>
	/// Writes compact JSON of the public instance properties not marked JsonIgnore, including those
	/// a subclass adds.
	/// </summary>
	public string ToJson()
	{
		return JsonConvert.SerializeObject(this, Formatting.None);
	}

	/// <summary>
	/// Removes every file in the directory, whatever its type or extension. A failed deletion is
	/// logged and the loop carries on.
	/// </summary>
	public static void DeleteAllFiles()
	{
		string text = GetDirectory();
		if (!Directory.Exists(text))
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(5119) + text + vtthyf.xmfnpq(5097), ConsoleColor.DarkYellow);
			return;
		}
		string[] files = Directory.GetFiles(text);
		foreach (string path in files)
		{
			try
			{
				File.Delete(path);
			}
			catch (Exception ex)
			{
				IronSoftware.Logger.Log(vtthyf.xmfnpq(5080) + path + vtthyf.xmfnpq(5054) + ex.Message + vtthyf.xmfnpq(5009), ConsoleColor.DarkYellow);
			}
		}
	}

	/// <summary>
	/// Deletes only files whose names end with this type's name, the separator and FileExtension,
	/// leaving other record types in place.
	/// </summary>
	public static void DeleteAllOfType()
	{
		string text = GetDirectory();
		if (!Directory.Exists(text))
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(5011) + text + vtthyf.xmfnpq(5005), ConsoleColor.DarkYellow);
			return;
		}
		string[] files = Directory.GetFiles(text);
		foreach (string text2 in files)
		{
			try
			{
				if (!File.Exists(text2) || !text2.EndsWith(TypeName + vtthyf.xmfnpq(11388) + FileExtension))
				{
					continue;
				}
				File.Delete(text2);
			}
			catch (Exception ex)
			{
				IronSoftware.Logger.Log(vtthyf.xmfnpq(11390) + text2 + vtthyf.xmfnpq(11356) + ex.Message + vtthyf.xmfnpq(11319), ConsoleColor.DarkYellow);
			}
		}
	}

	/// <summary>
	/// Rejects null or empty names, even though GetFileName would substitute a default for null.
	/// </summary>
	public static void Delete(string? productName, string? prefix = "")
	{
		if (string.IsNullOrEmpty(productName))
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(11311) + TypeName + vtthyf.xmfnpq(11494), ConsoleColor.DarkYellow);
			return;
		}
		string text = BuildFilePath(productName, prefix);
		if (!File.Exists(text))
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(11441) + text + vtthyf.xmfnpq(11425), ConsoleColor.DarkYellow);
			return;
		}
		try
		{
			File.Delete(text);
		}
		catch (Exception ex)
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(11408) + text + vtthyf.xmfnpq(11638) + ex.Message + vtthyf.xmfnpq(11625), ConsoleColor.DarkYellow);
		}
	}

	/// <summary>
	/// Relies on the path recorded by the last load or save of this instance.
	/// </summary>
	public void DeleteFile()
	{
		if (string.IsNullOrEmpty(FilePath))
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(11573), ConsoleColor.DarkYellow);
			return;
		}
		if (!File.Exists(FilePath))
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(11560) + FilePath + vtthyf.xmfnpq(11527), ConsoleColor.DarkYellow);
			return;
		}
		try
		{
			File.Delete(FilePath);
		}
		catch (Exception ex)
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(11766) + FilePath + vtthyf.xmfnpq(11732) + ex.Message + vtthyf.xmfnpq(11727), ConsoleColor.DarkYellow);
		}
	}

	/// <summary>
	/// All record types share this directory and are told apart only by file name.
	/// </summary>
	private static string GetDirectory()
	{
		return
		 vtthuz.qghrqv(vtthyf.xmfnpq(11668));
	}

	/// <summary>
	/// With prefix "A" and product "P", the result is "A", separator, "P", separator, TypeName,
	/// separator, FileExtension. An empty prefix drops both itself and its separator, and a null
	/// product is replaced by vtthyf.xmfnpq(11887).
	/// </summary>
	private static string GetFileName(string? productName, string? prefix)
	{
		string obj = ((!string.IsNullOrEmpty(prefix)) ? (prefix + vtthyf.xmfnpq(11662)) : "");
		string? text = productName;
		if (productName == null)
		{
			text = vtthyf.xmfnpq(11887);
		}
		return obj + text + vtthyf.xmfnpq(11662) + TypeName + vtthyf.xmfnpq(11662) + FileExtension;
	}

	/// <summary>
	/// Can differ from FilePath when the record was loaded through LoadFromFile from another
	/// location.
	/// </summary>
	public string GetFilePath()
	{
		return BuildFilePath(ProductName, FilePrefix);
	}

	private static string BuildFilePath(string? productName, string? prefix)
	{
		string text3 = GetDirectory();
		string text = GetFileName(productName, prefix);
		string text2 = Path.Combine(text3, text);
		return text2;
	}

	/// <summary>
	/// Reads the whole file into a buffer sized to the stream length and passes the bytes to
	/// vtthuz.qghrrf. Any exception is logged and gives null.
	/// </summary>
	private static string? ReadEncrypted(string? path)
	{
		try
		{
			using FileStream fileStream = new FileStream(path, FileMode.Open);
			byte[] array = new byte[fileStream.Length];
			fileStream.Read(array, 0, array.Length);
			return vtthuz.qghrrf(array);
		}
		catch (Exception ex)
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(11854) + TypeName + vtthyf.xmfnpq(11833) + ex.Message + vtthyf.xmfnpq(11781), ConsoleColor.DarkYellow);
		}
		return null;
	}

	private static string? ReadPlain(string? path)
	{
		try
		{
			return File.ReadAllText(path);
		}
		catch (Exception ex)
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(11783) + TypeName + vtthyf.xmfnpq(12022) + ex.Message + vtthyf.xmfnpq(11986), ConsoleColor.DarkYellow);
			return null;
		}
	}

	/// <summary>
	/// The conversion by vtthuz.qghrrd sits outside the try block, so its exceptions reach the
	/// caller. FileMode.Create overwrites an existing file, and no directory is created here.
	/// </summary>
	private static void WriteEncrypted(string? content, string? path)
	{
		byte[] array = vtthuz.qghrrd(content);
		try
		{
			using FileStream fileStream = new FileStream(path, FileMode.Create);
			fileStream.Write(array, 0, array.Length);
		}
		catch (Exception ex)
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(11996) + path + vtthyf.xmfnpq(11955) + ex.Message + vtthyf.xmfnpq(11905), ConsoleColor.DarkYellow);
		}
	}

	/// <summary>
	/// Creates the parent directory first when it is missing, so the first save can succeed.
	/// </summary>
	private void WritePlain(string? content, string? path)
	{
		try
		{
			string? directoryName = Path.GetDirectoryName(path);
			if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
			{
				Directory.CreateDirectory(directoryName);
			}
			File.WriteAllText(path, content);
		}
		catch (Exception ex)
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(12115) + path + vtthyf.xmfnpq(12086) + ex.Message + vtthyf.xmfnpq(12050), ConsoleColor.DarkYellow);
		}
	}
}

}
