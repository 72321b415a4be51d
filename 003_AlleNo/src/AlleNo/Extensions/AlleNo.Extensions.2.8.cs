using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace AlleNo.Extensions
{

	/// <summary>
	/// The Language specific extensions for handling data within excel.
	/// </summary>
	internal static class ExtensionMethods
	{
		/// <summary>
		/// Key used to encrypt and decrypt strings.
		/// </summary>
		private static readonly string EncryptionKey = StringTable.Get(53705);
		/// <summary>
		/// temp files folder name.
		/// </summary>
		private static readonly string TempFolderName = StringTable.Get(53359);

		/// <summary>
		/// Returns tempFolder path
		/// </summary>
		/// <param name="folderNames"></param>
		/// <returns></returns>
		public static string GetTempFolderPath(List<string> folderNames)
		{
			string tempFilesPath;

			// If the folder does not exist on this machine, the read-only check is skipped and
			// this value is used as it is.
			var getTempPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

			if (Directory.Exists(getTempPath))
			{
				FileAttributes attributes = File.GetAttributes(getTempPath);

				if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
				{
					IronSoftware.Logger.Log(StringTable.Get(54927) + getTempPath + StringTable.Get(55035), ConsoleColor.DarkYellow);
					//If directory exists and is read only, revert to the system temp directory.
					getTempPath = Path.GetTempPath();
					IronSoftware.Logger.Log(StringTable.Get(55012) + getTempPath + StringTable.Get(55020), ConsoleColor.DarkYellow);
				}
			}

			tempFilesPath = Path.Combine(getTempPath, TempFolderName);

			// An empty list leaves the path at the base temp folder. Path.Combine drops everything
			// before a rooted name, and a null name throws.
			foreach (string name in folderNames)
			{
				tempFilesPath = Path.Combine(tempFilesPath, name);
			}
			if (Directory.Exists(tempFilesPath))
			{
				// An existing folder is returned without any logging.
				return tempFilesPath;
			}

			try
			{
				Directory.CreateDirectory(tempFilesPath);
				IronSoftware.Logger.Log(StringTable.Get(54994) + tempFilesPath + StringTable.Get(55020), ConsoleColor.DarkYellow);
				return tempFilesPath;

			}
			catch (Exception ex)
			{
				// This falls back to the system temp root, not a subfolder, so callers may get a
				// folder shared with other programs.
				IronSoftware.Logger.Log(StringTable.Get(54982) + tempFilesPath + StringTable.Get(53537) + ex.Message + StringTable.Get(55020), ConsoleColor.DarkYellow);

				// If the folder cannot be created, fall back to the system temp directory
				return Path.GetTempPath();
			}
		}
		/// <summary>
		/// Returns tempFolder path with last folder name is the given folderName
		/// </summary>
		/// <param name="folderName"></param>
		/// <returns></returns>
		public static string GetTempFolderPath(string folderName)
		{
			return GetTempFolderPath(new List<string>
			{
				folderName
			});
		}
		/// <summary>
		/// Checks whether the file name contains one of two known extensions
		/// </summary>
		/// <param name="fileName">file name or path</param>
		/// <returns>Returns true if one of the extensions is found else return false</returns>
		public static bool HasKnownExtension(string fileName)
		{
            // This is a substring match anywhere in the name, not only at the end, and it is
            // case-sensitive.
            return fileName.ContainsText(StringTable.Get(53578), StringComparison.InvariantCulture) || fileName.ContainsText(StringTable.Get(53684), StringComparison.InvariantCulture);
		}
		#region string

		/// <summary>
		/// Replace the first occurrence of the substring in the string
		/// </summary>
		/// <param name="text"></param>
		/// <param name="oldValue"></param>
		/// <param name="newValue"></param>
		/// <returns></returns>
		public static string ReplaceFirst(string text, string oldValue, string newValue)
		{
			int index = text.IndexOf(oldValue, StringComparison.InvariantCulture);
			if (index >= 0)
			{
				// Only the first match changes, so ReplaceFirst("a-b-c", "-", "+") gives "a+b-c".
				// An empty oldValue matches at index 0 and puts newValue in front.
				return text.Substring(0, index) + newValue + text.Substring(index + oldValue.Length);
			}

			return text;
		}

		/// <summary>
		/// Upper-cases and trims the string and replaces a separator in it
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static string ToUpperNormalized(this string text)
		{
			// The text is upper-cased and trimmed before the replace, so the search runs on the
			// upper-cased text.
			return text.ToUpperInvariant().Trim().Replace(StringTable.Get(53675), StringTable.Get(53673));
		}
        #endregion

        #region double
        /// <summary>
        /// Converts double number to hex str
        /// </summary>
        public static string DoubleToHex(double value)
        {
            // BitConverter uses the machine's byte order, so the hex depends on its endianness.
            return HexConverter.ToHex(BitConverter.GetBytes(value), false);
        }
		#endregion

		/// <summary>
		/// CONTAINS without exceptions
		/// </summary>
		public static bool ContainsText(this string text, string value, StringComparison comparison)
		{
			// A null value throws here. A null text throws on IndexOf, and an empty value always
			// gives true.
			if (value == null)
				throw new ArgumentNullException(StringTable.Get(53653));
			return text.IndexOf(value, comparison) != -1;
		}
		/// <summary>
		/// Encrypt a string with a hard-coded key
		/// </summary>
		public static byte[] Encrypt(string plainText)
		{
			using Aes aes = Aes.Create();
			// The decoded key must be 16, 24 or 32 bytes, or the Key setter throws.
			aes.Key = Convert.FromBase64String(EncryptionKey);
			// A fresh IV on every call means the same text encrypts to different bytes each time.
			aes.GenerateIV();
			byte[] iv = aes.IV;
			using MemoryStream encryptStream = new MemoryStream();
			using CryptoStream cryptoStream = new CryptoStream(encryptStream, aes.CreateEncryptor(), CryptoStreamMode.Write);

			byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
			cryptoStream.Write(plainBytes, 0, plainBytes.Length);
			// The final padded block reaches encryptStream only after this flush, so it must come
			// before ToArray.
			cryptoStream.FlushFinalBlock();
			// The output is the 16-byte IV followed by the ciphertext, and Decrypt reads it back
			// in that order. For a 5-byte UTF-8 input, padding gives one 16-byte block, so 32
			// bytes in all.
			byte[] encryptedContentAsBytes = new byte[iv.Length + encryptStream.ToArray().Length];
			Array.Copy(iv, encryptedContentAsBytes, iv.Length);
			Array.Copy(encryptStream.ToArray(), 0, encryptedContentAsBytes, iv.Length, encryptStream.ToArray().Length);
			return encryptedContentAsBytes;
		}
		public static string EncryptToBase64(string plainText)
		{
			return Convert.ToBase64String(Encrypt(plainText));
		}
		/// <summary>
		/// Decrypt a string with a hard-coded key
		/// </summary>
		public static string Decrypt(byte[] encrypted)
		{
			//create instance of Aes provider
			using Aes aes = Aes.Create();
			aes.Key = Convert.FromBase64String(EncryptionKey);

			//get initialization vector from the encrypted byte array
			byte[] iv = new byte[aes.BlockSize / 8];
			// The first BlockSize / 8 = 128 / 8 = 16 bytes are the IV. Input shorter than 16 bytes
			// throws here.
			Array.Copy(encrypted, iv, iv.Length);

			//get the encrypted content from the encrypted byte array
			byte[] encryptedContent = new byte[encrypted.Length - iv.Length];
			Array.Copy(encrypted, iv.Length, encryptedContent, 0, encryptedContent.Length);

			//set the initialization vector
			aes.IV = iv;

			//decrypt the content
			using MemoryStream encryptStream = new MemoryStream(encryptedContent);
			using CryptoStream cryptoStream = new CryptoStream(encryptStream, aes.CreateDecryptor(), CryptoStreamMode.Read);
			using StreamReader reader = new StreamReader(cryptoStream);
			// StreamReader defaults to UTF-8, which matches the encoding used in Encrypt.
			return reader.ReadToEnd();
		}
		public static string DecryptFromBase64(string encrypted)
		{
			// This reverses EncryptToBase64. Text that is not valid Base64 throws FormatException.
			return Decrypt(Convert.FromBase64String(encrypted));
		}
		/// <summary>
		/// Replaces every key of the dictionary in the string with its value
		/// </summary>
		/// <param name="text"></param>
		/// <param name="replacements"></param>
		/// <returns></returns>
		public static string ReplaceAll(this string text, Dictionary<string, string> replacements)
		{
			foreach (KeyValuePair<string, string> replacement in replacements)
			{
				// Each replacement runs on the result of the ones before it, in dictionary order.
				// So {"a":"b","b":"c"} can turn "a" into "c". An empty key throws.
				text = text.Replace(replacement.Key, replacement.Value);
			}
			return text;
		}

		/// <summary>
		/// determine the path delimiter to use for the given path
		/// </summary>
		/// <param name="path">the file path</param>
		/// <returns>Returns the delimiter</returns>
		public static string GetPathDelimiter(string path)
		{
			// This returns the first delimiter when the path lacks it, the second when the path
			// contains the first but does not end with it, and an empty string when it ends with
			// it.
			if (!path.Contains(StringTable.Get(53703)))
			{
				return StringTable.Get(53703);
			}

			if (!path.EndsWith(StringTable.Get(53703)))
			{
                return StringTable.Get(53701);
			}

            return "";
		}
    }

    internal class IpLocationInfo
    {
        /// <summary>
        /// The IP of the Caller
        /// </summary>     
        [JsonProperty(PropertyName = "ip")]
        public string Ip { get; set; }
        /// <summary>
        /// IP continent code
        /// </summary>
        [JsonProperty(PropertyName = "continent_code")]
        public string ContinentCode { get; set; }
        /// <summary>
        /// ISO 3166 alpha-3 Country Code
        /// </summary>
        [JsonProperty(PropertyName = "country_code_iso3")]
        public string CountryCodeIso3 { get; set; }
        /// <summary>
        /// Country Name
        /// </summary>
        [JsonProperty(PropertyName = "country_name")]
        public string CountryName { get; set; }
        /// <summary>
        /// Region Code
        /// </summary>
        [JsonProperty(PropertyName = "region_code")]
        public string RegionCode { get; set; }
        /// <summary>
        /// Region Name
        /// </summary>
        [JsonProperty(PropertyName = "region")]
        public string Region { get; set; }
        /// <summary>
        /// City Name
        /// </summary>
        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }
        /// <summary>
        /// Postal Code
        /// </summary>
        [JsonProperty(PropertyName = "postal")]
        public string Postal { get; set; }
        /// <summary>
        /// Time zone
        /// </summary>
        [JsonProperty(PropertyName = "timezone")]
        public string Timezone { get; set; }
        public static IpLocationInfo FromJson(string json)
        {
            try
            {
                // Any parse failure gives null, so callers must check for it.
                return JsonConvert.DeserializeObject<IpLocationInfo>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }
        public static List<IpLocationInfo> ListFromJson(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<List<IpLocationInfo>>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }
        public override string ToString()
        {
            // Null fields become empty text in the concatenation.
            return this.ContinentCode + StringTable.Get(53338) + this.CountryName + StringTable.Get(53338) + this.Region + StringTable.Get(53338) + this.City;
        }
    }

    /// <summary>
    /// Result of a license validation.
    /// </summary>
    internal class LicenseValidationResult
    {
        /// <summary>
        /// This has no setter, so deserializing ignores it. It only mirrors SubscriptionIsActive
        /// when written.
        /// </summary>
        [JsonProperty("SubStatus")]
        public Boolean? SubStatus => this.SubscriptionIsActive;
        [JsonProperty("SubscriptionIsActive")]
        public Boolean? SubscriptionIsActive
        {
            get;
            set;
        }
        [JsonProperty("Message")]
        public string Message
        {
            get;
            set;
        }
        [JsonProperty("KeyIsValid")]
        public Boolean? KeyIsValid
        {
            get;
            set;
        }
        [JsonProperty("KeyData")]
        public LicenseKeyInfo KeyData
        {
            get;
            set;
        }
        [JsonProperty("KeyIsBlocked")]
        public bool KeyIsBlocked
        {
            get;
            set;
        }
        [JsonProperty("KeyIsOverused")]
        public bool KeyIsOverused
        {
            get;
            set;
        }
        /// <summary>
        /// Parses a web API response and returns a ValidationResult.
        /// </summary>
        /// <param name="json">source json</param>
        /// <returns></returns>
        public static LicenseValidationResult Parse(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<LicenseValidationResult>(json);
            }
            catch (JsonException exception)
            {
                IronSoftware.Logger.Log(StringTable.Get(53439) + exception.Message + StringTable.Get(53445), ConsoleColor.DarkYellow);
                return null;
            }
        }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
        public string ToReport()
        {
            StringBuilder result = new StringBuilder();

            if (this.KeyIsValid.HasValue)
            {
                result.Append((this.KeyIsValid.Value) ? StringTable.Get(54102) : StringTable.Get(54115));

                // Key status and key data are added only for a valid key.
                if (this.KeyIsValid.Value)
                {
                    AppendKeyStatus(result);
                    AppendKeyData(result);
                }
            }

            if (this.SubscriptionIsActive.HasValue)
            {
                result.AppendLine(StringTable.Get(54085) + ((this.SubscriptionIsActive.Value) ? "" : StringTable.Get(54200)) + StringTable.Get(54205));
                if (!this.SubscriptionIsActive.Value)
                {
                    // A blocked key also appends the message in AppendKeyStatus, so it can show
                    // twice.
                    AppendMessage(result);
                }
            }

            // If both nullable flags are null, nothing is appended and the indented JSON is
            // returned instead.
            return result.Length > 0 ? result.ToString() : this.ToString();
        }
        private void AppendKeyStatus(StringBuilder sb)
        {
            if (this.KeyData != null)
            {
                // For a trial key, the same text is chosen whether or not the key is blocked.
                sb.Append(StringTable.Get(53765) + ((this.KeyData.IsTrial) ? StringTable.Get(53942) : StringTable.Get(53832)) + StringTable.Get(53915) + ((this.KeyData.IsTrial) ? StringTable.Get(53985) : (this.KeyIsBlocked) ? StringTable.Get(53995) : StringTable.Get(53985)));
                sb.Append((this.KeyIsBlocked) ? StringTable.Get(53953) : StringTable.Get(53996));
            }
            else
            {
                sb.Append((this.KeyIsBlocked) ? StringTable.Get(56687) : StringTable.Get(56598));
            }
            if (this.KeyIsBlocked)
            {
                AppendMessage(sb);
            }
        }
        private void AppendKeyData(StringBuilder sb, bool noHeader = false)
        {
            sb.AppendLine();
            sb.AppendLine(StringTable.Get(56745));
            // When KeyData is null, only a blank line is added.
            sb.AppendLine(this.KeyData?.ToReport(noHeader));
        }
        private void AppendMessage(StringBuilder sb)
        {
            sb.AppendLine();
            sb.AppendLine(StringTable.Get(56378));
            sb.AppendLine(StringTable.Get(56805) + this.Message + StringTable.Get(56805));
        }
    }

    /// <summary>
    /// Request data for a license validation.
    /// </summary>
    internal class LicenseValidationRequest : LicenseRequestBase
    {
		/// <summary>
		/// Machine Id
		/// </summary>
		[JsonProperty("MachineId")]
		public string MachineId { get; set; }
		/// <summary>
		/// License Key
		/// </summary>
		[JsonProperty("LicenseKey")]
		public string LicenseKey { get; set; }
		/// <summary>
		/// The Project ID
		/// </summary>
		[JsonProperty("ProjectId")]
		public string ProjectId { get; set; } = "";
        /// <summary>
        /// Use plain text to create a json
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
