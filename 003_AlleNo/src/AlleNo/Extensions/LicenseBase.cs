using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Abstract base class for implementing licensing management for the libraries.
	/// </summary>
	/// <typeparam name="TLicense">Self type for mocking ease.</typeparam>
	internal abstract class LicenseBase<TLicense> where TLicense : LicenseBase<TLicense>
	{
		#region Constructor

		/// <summary>
		/// The common constructor for the license.
		/// </summary>
		protected LicenseBase()
		{
		}

		#endregion

		#region Fields

		/// <summary>
		/// Initializes the static fields of the <see cref="LicenseBase{TLicense}"/> class.
		/// </summary>
		static LicenseBase()
		{
			// Set once in the static constructor, before any static or instance member of this
			// closed generic type is used.
			LicenseBase<TLicense>.FileSuffix = kqbkfu.deqibv(20704);
			LicenseBase<TLicense>.KeyName = kqbkfu.deqibv(20716);
			LicenseBase<TLicense>.TrialKeyName = kqbkfu.deqibv(20714);
		}

		/// <summary>
		/// The file name suffix of stored licenses.
		/// </summary>
		public static readonly string FileSuffix;

		public static readonly string KeyName;

		public static readonly string TrialKeyName;

		#endregion

		#region Properties

		/// <summary>
		/// Indicates whether this license is signed.
		/// </summary>
		[JsonIgnore]
		public abstract bool IsSigned { get; }

		/// <summary>
		/// Computes the checksum of this license.
		/// </summary>
		public abstract string ComputeChecksum();

		/// <summary>
		/// Gets or sets the key associated with this license.
		/// </summary>
		[JsonProperty("LicenseKey")]
		public string LicenseKey { get; set; }

		/// <summary>
		/// Gets or sets the product name associated with this license.
		/// </summary>
		[JsonProperty("ProductName")]
		public string ProductName { get; set; }

		/// <summary>
		/// Gets or sets the expiration date for this license.
		/// </summary>
		[JsonProperty("ExpirationDate")]
		public DateTime? ExpirationDate { get; set; }

		/// <summary>
		/// Gets or sets the last date and time this license was saved.
		/// </summary>
		[JsonProperty("LastCheck")]
		public DateTime? LastCheck { get; set; }

		/// <summary>
		/// Gets or sets the checksum to validate this license.
		/// </summary>
		[JsonProperty("Checksum")]
		public string Checksum { get; set; }

		/// <summary>
		/// Gets the file path this license was loaded from or saved to.
		/// </summary>
		[JsonIgnore]
		public string FilePath { get; private set; }

		/// <summary>
		/// Gets the unique ID of the last known host machine.
		/// </summary>
		[JsonIgnore]
		public virtual string HostId { get; set; } = "";

		/// <summary>
		/// Gets whether the license is marked as a trial or not.
		/// </summary>
		[JsonIgnore]
		public static bool IsTrial
		{
			get
			{
				// The attribute is searched with inheritance, and only the first match counts. A
				// type without the attribute is treated as non-trial.
				var attributes = typeof(TLicense).GetCustomAttributes(typeof(kqbkdt), true);
				if (attributes.Length > 0)
				{
					return ((kqbkdt)attributes.First()).alxibo;
				}
				return false;
			}
		}

		/// <summary>
		/// Gets the product name of the license.
		/// </summary>
		[JsonIgnore]
		public static string Product
		{
			get
			{
				var attributes = typeof(TLicense).GetCustomAttributes(typeof(kqbkds), true);
				if (attributes.Length > 0)
				{
					return ((kqbkds)attributes.First()).yaucws;
				}
				// Without a product attribute, the product name falls back to the type name with a
				// fixed substring removed. Renaming the type changes the file names it reads and
				// writes.
				return typeof(TLicense).Name.Replace(kqbkfu.deqibv(27063), "");
			}
		}

		/// <summary>
		/// Indicates whether this license has expired or not.
		/// </summary>
		[JsonIgnore]
		public bool IsExpired
		{
			get
			{
				// A missing expiration date means the license never expires. The comparison is
				// against UtcNow, so the stored date is taken as UTC.
				var expirationDate = ExpirationDate;
				var utcNow = DateTime.UtcNow;
				if (!expirationDate.HasValue)
				{
					return false;
				}
				return expirationDate.Value < utcNow;
			}
		}

		/// <summary>
		/// Indicates whether this license needs to renew.
		/// </summary>
		[JsonIgnore]
		public virtual bool NeedsRenewal
		{
			get
			{
				var lastCheck = this.LastCheck;
				var utcNow = DateTime.UtcNow;
				if (!lastCheck.HasValue)
				{
					return false;
				}
				// A license counts as due for renewal once its last save is older than UTC now
				// shifted by the kqbkfv offset. A license that was never saved (no LastCheck)
				// never needs renewal.
				return lastCheck.Value < utcNow.AddDays(kqbkfv.deqicb(6));
			}
		}

		#endregion

		#region Static Methods

		/// <summary>
		/// Gets all signed licenses that are stored on the host machine.
		/// </summary>
		/// <returns>An empty list or all stored licenses.</returns>
		public static List<TLicense> GetAllSigned()
		{
			// A missing root folder is logged and yields an empty list, not an exception.
			var rootPath = LicenseBase<TLicense>.GetRootPath();
			if (!System.IO.Directory.Exists(rootPath))
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(27104) + rootPath + kqbkfu.deqibv(27132), ConsoleColor.DarkYellow);
				return new List<TLicense>();
			}

			var results = new List<TLicense>();
			// Only files whose names end with this product's tail are loaded. Files of other
			// products sharing the folder are ignored.
			var licenseFiles = System.IO.Directory.GetFiles(rootPath).Where(file => file.EndsWith(Product + kqbkfu.deqibv(20504) + FileSuffix)).ToList();
			foreach (var licenseFile in licenseFiles)
			{
				// Load returns null for a missing, unreadable, unparsable or expired file. Such
				// files are skipped, as are unsigned ones, so the list may be empty even when
				// files exist.
				TLicense license = Load(licenseFile);
				if (license != null && license.IsSigned)
				{
					results.Add(license);
				}
			}
			return results;
		}

		/// <summary>
		/// Gets the current license using the given <paramref name="key"/> if it is found.
		/// </summary>
		/// <param name="key">The key for the license.</param>
		/// <param name="productId">The unique product ID for this key.</param>
		/// <returns>Null or a license object.</returns>
		public static TLicense Get(string key, string productId = "")
		{
			var path = GetFilePath(key, productId);
			var license = Load(path);

			if (license is null)
			{
				return null;
			}
			// An unsigned license is treated as absent even though its file exists and loaded
			// correctly.
			if (!license.IsSigned)
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(26899) + Product + kqbkfu.deqibv(26897), ConsoleColor.DarkYellow);
				return null;
			}
			return license;
		}

		/// <summary>
		/// Gets a license based on the given file path.
		/// </summary>
		/// <param name="path">A path to a file.</param>
		/// <returns>Null or the license for that key.</returns>
		public static TLicense Load(string path)
		{
			if (!System.IO.File.Exists(path))
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(26918) + Product + kqbkfu.deqibv(26916), ConsoleColor.DarkYellow);
				return null;
			}

			// Whether the file is decoded or read as plain text depends only on the trial
			// attribute of TLicense. A file written in one mode cannot be loaded by a type using
			// the other mode. A failed read yields null, which FromJson logs and rejects.
			string licenseKeyText = (IsTrial) ? LicenseBase<TLicense>.ReadEncrypted(path) : LicenseBase<TLicense>.ReadText(path);
			var license = (LicenseBase<TLicense>)LicenseBase<TLicense>.FromJson(licenseKeyText);

			if (license is null)
			{
				return null;
			}

			// An expired license is reported as missing (null), but its file stays on disk.
			// Callers cannot tell an expired license from an absent one.
			if (license.IsExpired)
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(26918) + Product + kqbkfu.deqibv(26944), ConsoleColor.DarkYellow);
				return null;
			}
			// FilePath is set only after a successful, unexpired load. Delete depends on it, so an
			// instance built any other way cannot delete itself.
			license.FilePath = path;
			return license as TLicense;
		}

		#endregion

		#region Instance Methods

		/// <summary>
		/// Saves this license to the default license storage location.
		/// </summary>
		public void Save()
		{
			if (string.IsNullOrEmpty(this.ProductName))
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(26992) + Product + kqbkfu.deqibv(28319), ConsoleColor.DarkYellow);
				return;
			}
			// The default path is built from ProductName and HostId, the same inputs
			// GetDefaultPath uses.
			var path = LicenseBase<TLicense>.GetFilePath(this.ProductName, this.HostId);
			this.Save(path);
		}

		/// <summary>
		/// Saves the current license to the given path.
		/// </summary>
		/// <param name="path">A file path.</param>
		public void Save(string path)
		{
			// Checked again here because this overload can be called directly with any path.
			if (string.IsNullOrEmpty(this.ProductName))
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(28331) + Product + kqbkfu.deqibv(28376), ConsoleColor.DarkYellow);
				return;
			}
			// LastCheck is stamped before the checksum is computed and the JSON is built. This way
			// both the stored checksum and the serialized record see the new timestamp. Reordering
			// these lines would save a stale value.
			this.LastCheck = DateTime.UtcNow;
			this.Checksum = this.ComputeChecksum();
			var licenseJson = this.ToJson();
			// Both write branches log and swallow I/O errors, so Save never throws for a failed
			// write.
			if (string.IsNullOrEmpty(licenseJson))
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(28384) + Product + kqbkfu.deqibv(28410), ConsoleColor.DarkYellow);
				return;
			}
			if (IsTrial)
			{
				LicenseBase<TLicense>.WriteEncrypted(licenseJson, path);
				this.FilePath = path;
			}
			else
			{
				this.WriteText(licenseJson, path);
				this.FilePath = path;
			}
		}

		#endregion

		#region Static Methods

		/// <summary>
		/// Attempts to convert the given <paramref name="json"/> into a license.
		/// </summary>
		/// <param name="json">The license used for conversion.</param>
		/// <returns>null or a license object.</returns>
		public static TLicense FromJson(string json)
		{
			TLicense license;
			// Reached when the file read failed, since both readers return null on error.
			if (json == null)
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(28484) + Product + kqbkfu.deqibv(28508), ConsoleColor.DarkYellow);
				return null;
			}

			try
			{
				// Any deserialization exception is logged and turned into null, so malformed files
				// never throw to callers.
				license = JsonConvert.DeserializeObject<TLicense>(json);
			}
			catch (Exception ex)
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(28484) + Product + kqbkfu.deqibv(28543) + ex.Message + kqbkfu.deqibv(27800), ConsoleColor.DarkYellow);
				return null;
			}
			return license;
		}

		/// <summary>
		/// Gets this object serialized as a big string.
		/// </summary>
		/// <returns>The serialized content.</returns>
		public string ToJson()
		{
			// Members marked JsonIgnore (IsSigned, FilePath, HostId and the static flags) are left
			// out of the stored record.
			return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.None);
		}

		/// <summary>
		/// Deletes all files in the license storage location.
		/// </summary>
		public static void DeleteAll()
		{
			var path = LicenseBase<TLicense>.GetRootPath();
			if (!System.IO.Directory.Exists(path))
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(27806) + path + kqbkfu.deqibv(27824), ConsoleColor.DarkYellow);
				return;
			}
			var files = System.IO.Directory.GetFiles(path);

			// Every file in the root folder is removed, whatever product it belongs to. A failure
			// on one file is logged and the loop moves on to the rest.
			for (int index = 0; index < files.Length; index++)
			{
				var licenseFilePath = files[index];

				try
				{
					System.IO.File.Delete(licenseFilePath);
				}
				catch (Exception ex)
				{
					IronSoftware.Logger.Log(kqbkfu.deqibv(27845) + licenseFilePath + kqbkfu.deqibv(27877) + ex.Message + kqbkfu.deqibv(27650), ConsoleColor.DarkYellow);
				}
			}
		}

		/// <summary>
		/// Deletes all stored licenses of the current product.
		/// </summary>
		public static void DeleteAllOfProduct()
		{
			var path = LicenseBase<TLicense>.GetRootPath();
			if (!System.IO.Directory.Exists(path))
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(27722) + path + kqbkfu.deqibv(27736), ConsoleColor.DarkYellow);
				return;
			}
			var files = System.IO.Directory.GetFiles(path);

			for (int index = 0; index < files.Length; index++)
			{
				var licenseFilePath = files[index];

				try
				{
					// Only files ending in this product's suffix are removed. The existence check
					// covers files that vanish between listing and deletion.
					if (!System.IO.File.Exists(licenseFilePath) || !licenseFilePath.EndsWith(Product + kqbkfu.deqibv(27759) + LicenseBase<TLicense>.FileSuffix))
					{
						continue;
					}

					System.IO.File.Delete(licenseFilePath);
				}
				catch (Exception ex)
				{
					IronSoftware.Logger.Log(kqbkfu.deqibv(27757) + licenseFilePath + kqbkfu.deqibv(28047) + ex.Message + kqbkfu.deqibv(28083), ConsoleColor.DarkYellow);
				}
			}
		}

		/// <summary>
		/// Deletes the license associated with the given product and key.
		/// </summary>
		/// <param name="key">The license key.</param>
		/// <param name="productId">The unique product ID for this key.</param>
		public static void DeleteByKey(string key, string productId = "")
		{
			// An empty key would map to the placeholder file name, so it is rejected before a path
			// is built.
			if (string.IsNullOrEmpty(key))
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(28112) + Product + kqbkfu.deqibv(28157), ConsoleColor.DarkYellow);
				return;
			}

			var path = LicenseBase<TLicense>.GetFilePath(key, productId);

			if (!System.IO.File.Exists(path))
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(27909) + path + kqbkfu.deqibv(27920), ConsoleColor.DarkYellow);
				return;
			}

			try
			{
				System.IO.File.Delete(path);
			}
			catch (Exception ex)
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(27943) + path + kqbkfu.deqibv(27969) + ex.Message + kqbkfu.deqibv(28004), ConsoleColor.DarkYellow);
			}
		}

		#endregion

		#region Instance Methods

		/// <summary>
		/// Deletes the license associated with this instance.
		/// </summary>
		public void Delete()
		{
			var filePath = this.FilePath;
			// An instance that was never loaded or saved has no FilePath, so there is nothing to
			// delete.
			if (string.IsNullOrEmpty(filePath))
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(21168), ConsoleColor.DarkYellow);
				return;
			}
			if (!System.IO.File.Exists(filePath))
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(21220) + filePath + kqbkfu.deqibv(21239), ConsoleColor.DarkYellow);
				return;
			}
			try
			{
				System.IO.File.Delete(filePath);
			}
			catch (Exception ex)
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(20998) + filePath + kqbkfu.deqibv(21024) + ex.Message + kqbkfu.deqibv(21055), ConsoleColor.DarkYellow);
			}
		}

		#endregion

		#region Helper Methods

		/// <summary>
		/// Gets the root path for all the stored licenses.
		/// </summary>
		/// <returns>A path as a string.</returns>
		private static string GetRootPath()
		{
			return kqbkco.lrhdjy(kqbkfu.deqibv(21053));
		}

		/// <summary>
		/// Gets a file name for a license based on a license and host name.
		/// </summary>
		/// <param name="license">The (valid) license.</param>
		/// <param name="hostname">The current host ID (optional).</param>
		/// <returns>The file name.</returns>
		private static string GetFileName(string license, string hostname)
		{
			// The name is laid out as [host + separator] + key-or-placeholder + separator +
			// Product + separator + FileSuffix. A null key is replaced by a placeholder, and an
			// empty host drops its prefix. The filters in GetAllSigned and DeleteAllOfProduct
			// match only the tail of this layout, so changes here must keep them in step.
			return new StringBuilder(9).Append(string.IsNullOrEmpty(hostname) ? "" : hostname + kqbkfu.deqibv(21063)).Append(license ?? kqbkfu.deqibv(21061)).Append(kqbkfu.deqibv(21063)).Append(Product).Append(kqbkfu.deqibv(21063)).Append(FileSuffix).ToString();
		}

		/// <summary>
		/// Gets the default save location for the current license.
		/// </summary>
		/// <returns>The full file path.</returns>
		public string GetDefaultPath()
		{
			return LicenseBase<TLicense>.GetFilePath(this.ProductName, this.HostId);
		}

		/// <summary>
		/// Gets a file path for a license based on a license and host name.
		/// </summary>
		/// <param name="license">The (valid) license.</param>
		/// <param name="hostname">The current host ID (optional).</param>
		/// <returns>A full file path.</returns>
		private static string GetFilePath(string license, string hostname)
		{
			var rootPath = LicenseBase<TLicense>.GetRootPath();
			var fileName = LicenseBase<TLicense>.GetFileName(license, hostname);
			return System.IO.Path.Combine(rootPath, fileName);
		}

		/// <summary>
		/// Attempts to read-in-all the encoded content of the given file.
		/// </summary>
		/// <param name="path">The path for a file.</param>
		/// <returns>null or the content of the file.</returns>
		private static string ReadEncrypted(string path)
		{
			try
			{
				using (var fs = new System.IO.FileStream(path, System.IO.FileMode.Open))
				{
					var data = new byte[fs.Length];
					fs.Read(data, 0, data.Length);
					return kqbkco.lrhdki(data);
				}
			}
			catch (Exception ex)
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(21069) + Product + kqbkfu.deqibv(21084) + ex.Message + kqbkfu.deqibv(21376), ConsoleColor.DarkYellow);
			}
			return null;
		}

		/// <summary>
		/// Attempts to read-in-all the content of the given file.
		/// </summary>
		/// <param name="path">The path for a file.</param>
		/// <returns>null or the content of the file.</returns>
		private static string ReadText(string path)
		{
			try
			{
				return System.IO.File.ReadAllText(path);
			}
			catch (Exception ex)
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(21449) + Product + kqbkfu.deqibv(21477) + ex.Message + kqbkfu.deqibv(21264), ConsoleColor.DarkYellow);
			}
			return null;
		}

		/// <summary>
		/// Attempts to save the given content (string) encoded to the given file path.
		/// </summary>
		/// <param name="content">The string to save.</param>
		/// <param name="path">The location to save it to.</param>
		private static void WriteEncrypted(string content, string path)
		{
			var stringBytes = kqbkco.lrhdkg(content);
			try
			{
				// FileMode.Create truncates an existing file, so a save replaces the previous
				// license instead of appending.
				using (var fs = new System.IO.FileStream(path, System.IO.FileMode.Create))
				{
					fs.Write(stringBytes, 0, stringBytes.Length);
				}
			}
			catch (Exception ex)
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(21308) + path + kqbkfu.deqibv(21344) + ex.Message + kqbkfu.deqibv(21375), ConsoleColor.DarkYellow);
			}
		}

		/// <summary>
		/// Attempts to save the given content (string) to the given file path.
		/// </summary>
		/// <param name="content">The string to save.</param>
		/// <param name="path">The location to save it to.</param>
		private void WriteText(string content, string path)
		{
			try
			{
				var folder = System.IO.Path.GetDirectoryName(path);
				// A missing license folder is created first, so the first save on a machine
				// succeeds. A path with no folder part is written relative to the working
				// directory.
				if (!string.IsNullOrEmpty(folder) && !System.IO.Directory.Exists(folder))
				{
					System.IO.Directory.CreateDirectory(folder);
				}
				System.IO.File.WriteAllText(path, content);
			}
			catch (Exception ex)
			{
				IronSoftware.Logger.Log(kqbkfu.deqibv(20633) + path + kqbkfu.deqibv(20671) + ex.Message + kqbkfu.deqibv(20706), ConsoleColor.DarkYellow);
			}
		}

		#endregion
	}
}
