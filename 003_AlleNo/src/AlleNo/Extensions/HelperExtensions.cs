/*
 * Collects static helpers and JSON models. GetBaseDirectory builds a folder path under the user's
 * Documents folder, or the temp path when that folder is read-only or cannot be created.
 * EncryptStringToBytes and DecryptStringFromBytes use one fixed AES key and store a fresh IV in
 * front of each ciphertext; EncryptString and DecryptString wrap them in Base64. The model classes
 * are filled by Newtonsoft.Json through their JsonProperty names, and their Parse methods return
 * null on failure. InitResult.ToStringWithDetails builds readable license text from its nullable
 * flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal static class HelperExtensions
    {
        /// <summary>
        /// Base64 key read by both EncryptStringToBytes and DecryptStringFromBytes, so data
        /// decrypts only with this same value; it must decode to a length AES accepts, or setting
        /// Aes.Key throws.
        /// </summary>
        static readonly string aesKey = "ksFIWYnm9SmXHMJHkjbJlytBNBdxMLHhPWjjps7drtJ=";
        /// <summary>
        /// First folder segment that GetBaseDirectory places under the Documents or temp directory,
        /// before the caller's segments.
        /// </summary>
        static readonly string DeleteCache = "ironsoftware";

        // Gets the base directory for keys, falling back to the temporary path when the folder cannot be used.
        public static string GetBaseDirectory(List<string> parameters)
        {
            string directory = null;

            // The read-only check below looks only at the folder's attribute flag; a folder
            // without that flag can still fail at CreateDirectory, which the catch further down
            // handles.
            var documentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

            if (Directory.Exists(documentsFolder) && (File.GetAttributes(documentsFolder) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                IronSoftware.Logger.Log($"Failed to get the Documents Folder Path '{documentsFolder}', permission denied. Switching to Temporary directory path.", System.ConsoleColor.DarkYellow);
                documentsFolder = Path.GetTempPath();
                IronSoftware.Logger.Log($"License path is now: '{documentsFolder}'.", System.ConsoleColor.DarkYellow);
            }

            // Segments are joined in list order, so ["a", "b"] gives
            // <Documents>/<DeleteCache>/a/b, and an empty list gives <Documents>/<DeleteCache>.
            string pathFolder = Path.Combine(documentsFolder, DeleteCache);

            foreach (string names in parameters)
            {
                pathFolder = Path.Combine(pathFolder, names);
            }

            // An existing folder is returned as is, with no log line and no creation attempt.
            if (Directory.Exists(pathFolder))
            {
                return pathFolder;
            }

            try
            {
                Directory.CreateDirectory(pathFolder);
                {
                    IronSoftware.Logger.Log($"Created Path: {pathFolder}", System.ConsoleColor.DarkYellow);
                    directory = pathFolder;
                }
            }
            catch (Exception e)
            {
                IronSoftware.Logger.Log($"Could not create directory {pathFolder}. Error: {e.Message}. Using temporary path.", System.ConsoleColor.DarkYellow);
                // On failure the bare temp path is returned, not the temp path plus the requested
                // segments, so callers may get a shared folder.
                directory = Path.GetTempPath();
            }
            return directory;
        }
        //Gets the base directory for a single key.
        public static string GetBaseDirectory(string parameter)
        {
            return GetBaseDirectory(new List<string> { parameter });
        }

        //Determines if a string is a URL
        public static bool IsURL(string instance)
        {
            return instance.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || instance.StartsWith("https://", StringComparison.OrdinalIgnoreCase);
        }
        //Replaces the first occurrence of search with replace.
        public static string ReplaceFirst(string instance, string search, string replace)
        {
            // InvariantCulture is a culture-aware match, not an ordinal one. An empty search is
            // found at position 0, so replace is put in front of the string.
            var pos = instance.IndexOf(search, StringComparison.InvariantCulture);
            if (pos < 0)
            {
                return instance;
            }

            // Example: ReplaceFirst("a-b-c", "-", "+") finds "-" at 1 and gives "a" + "+" + "b-c"
            // = "a+b-c".
            return instance.Substring(0, pos) + replace + instance.Substring(pos + search.Length);
        }
        //Converts a string to a generic format: uppercase, trimmed and with normalized line endings.
        public static string ToMachineString(this string instance)
        {
            // Upper-casing runs before trimming and line-ending replacement, so " a\r\nb " becomes
            // "A\nB"; a CRLF at either end is removed by Trim before the replace step.
            return instance.ToUpperInvariant().Trim().Replace("\r\n", "\n");
        }

        public static string DoubleToByteString(double value)
        {
            // GetBytes yields the 8 bytes of the double in the machine's byte order, so the same
            // value can give different strings on big- and little-endian hosts.
            return BitConverter.GetBytes(value).ToIntString();
        }

        /// <summary>
        /// Lets callers pick the StringComparison for a substring test. An empty value is found at
        /// index 0, so the method returns true.
        /// </summary>
        public static bool Contains(this string instance, string value, StringComparison comparer)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            return instance.IndexOf(value, comparer) > -1;
        }
        public static byte[] EncryptStringToBytes(string plainText)
        {
            byte[] outputBuffer;
            byte[] iv;
            // Create an Aes object with the key.
            using (Aes aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(aesKey);

                // Create the streams used for encryption.
                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    // A fresh random IV on each call means encrypting the same text twice gives
                    // different bytes; the IV is kept so it can be stored in front of the
                    // ciphertext.
                    aes.GenerateIV();
                    iv = aes.IV;
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        // Write all data to the stream.
                        byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
                        csEncrypt.Write(plainTextBytes, 0, plainTextBytes.Length);
                    }

                    // ToArray is read only after the CryptoStream using block ends, because
                    // disposing it writes the final padded block. With default PKCS7 padding, 5
                    // bytes of UTF-8 give 16 IV + 16 cipher = 32 bytes, and exactly 16 bytes give
                    // 16 + 32 = 48.
                    outputBuffer = new byte[iv.Length + msEncrypt.ToArray().Length];
                    Array.Copy(iv, outputBuffer, iv.Length);
                    Array.Copy(msEncrypt.ToArray(), 0, outputBuffer, iv.Length, msEncrypt.ToArray().Length);
                }
            }
            // Return the IV followed by the encrypted bytes.
            return outputBuffer;
        }

        public static string EncryptString(string plainText)
        {
            // Base64 of the IV-prefixed bytes. For example, a 32-byte buffer becomes a
            // 44-character string.
            return Convert.ToBase64String(EncryptStringToBytes(plainText));
        }
        /// <summary>
        /// Expects the layout EncryptStringToBytes produces: first the IV, one AES block of 16
        /// bytes, then the ciphertext.
        /// </summary>
        public static string DecryptStringFromBytes(byte[] cipherTextCombined)
        {
            byte[] Iv;
            byte[] cipherText;

            using (Aes aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(aesKey);

                Iv = new byte[aes.BlockSize / 8];
                // Input shorter than one block makes this length negative, and the array
                // allocation throws.
                cipherText = new byte[cipherTextCombined.Length - Iv.Length];

                Array.Copy(cipherTextCombined, Iv, Iv.Length);
                Array.Copy(cipherTextCombined, Iv.Length, cipherText, 0, cipherText.Length);


                aes.IV = Iv;

                // Create a decryptor to perform the stream transform.
                using (MemoryStream msDecrypt = new MemoryStream(cipherText))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, aes.CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        // StreamReader defaults to UTF-8, which matches the encoding used when
                        // encrypting.
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {
                            // Read the decrypted bytes from the decrypting stream
                            // and place them in a string.
                            return srDecrypt.ReadToEnd();
                        }
                    }
                }
            }
        }

        public static string DecryptString(string cipherText)
        {
            // The string must be valid Base64, or FromBase64String throws before any decryption.
            return DecryptStringFromBytes(Convert.FromBase64String(cipherText));
        }

        //Replaces each token key in the string with its value.
        public static string ReplaceTokensIntoINtroOrDefaultStudioTokens(this string instance, Dictionary<string, string> Tokens)
        {
            // Replacements run one after another in dictionary enumeration order, so a later key
            // can match text that an earlier value inserted. An empty key makes string.Replace
            // throw.
            foreach (var t in Tokens)
            {
                instance = instance.Replace(t.Key, t.Value);
            }
            return instance;
        }

        //Check for markdown
        public static string HasMarkdown(string InputString)
        {
            // Returns "```" when the input has no fence at all or does not end with one, and ""
            // otherwise. For example, "abc" and "```x" give "```", while "```x```" gives "".
            if (!InputString.Contains("```"))
            {
                return "```";
            }
            if (!InputString.EndsWith("```"))
            {
                return "```";
            }
            return "";
        }

    }
    //Model for parsing geolocation data.
    internal class geojsonModel
    {
        private string ip;
        private string _continent_code;
        private string _country_code_iso3;
        private string _country_name;
        private string _region_code;
        private string _region;
        private string _city;
        private string _postal;
        private string _timezone;

        [JsonPropertyAttribute(PropertyName = "ip")]
        public string Ip
        {
            get { return ip; }
            set { ip = value; }
        }

        [JsonPropertyAttribute(PropertyName = "continent_code")]
        public string Continent_code
        {
            get { return _continent_code; }
            set { _continent_code = value; }
        }
        /// <summary>
        /// The JSON "country_code_iso3" field fills the property named Country_code.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "country_code_iso3")]
        public string Country_code
        {
            get { return _country_code_iso3; }
            set { _country_code_iso3 = value; }
        }
        [JsonPropertyAttribute(PropertyName = "country_name")]
        public string Country_name
        {
            get { return _country_name; }
            set { _country_name = value; }
        }
        [JsonPropertyAttribute(PropertyName = "region_code")]
        public string Region_code
        {
            get { return _region_code; }
            set { _region_code = value; }
        }
        [JsonPropertyAttribute(PropertyName = "region")]
        public string Region_name
        {
            get { return _region; }
            set { _region = value; }
        }
        [JsonPropertyAttribute(PropertyName = "city")]
        public string City
        {
            get { return _city; }
            set { _city = value; }
        }
        [JsonPropertyAttribute(PropertyName = "postal")]
        public string Postal
        {
            get { return _postal; }
            set { _postal = value; }
        }
        [JsonPropertyAttribute(PropertyName = "timezone")]
        public string TimeZone
        {
            get { return _timezone; }
            set { _timezone = value; }
        }

        public static geojsonModel Parse(string json)
        {
            try
            {
                // Any failure, including null or malformed JSON, is swallowed and gives null. A
                // JSON literal null also gives null.
                return JsonConvert.DeserializeObject<geojsonModel>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static List<geojsonModel> ParseFromArray(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<List<geojsonModel>>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public override string ToString()
        {
            // Null fields join as empty text, so a model with only City set prints ", , , City".
            return Continent_code + ", " + Country_name + ", " + Region_name + ", " + City;
        }
    }

    //Model for results from the activation API.
    internal class InitResult
    {

        private bool? _substatus;
        private string _message;
        private bool? _keyIsValid;
        private KeyData _keyData;
        private bool _keyIsBlocked;
        private bool _keyIsOverused;

        /// <summary>
        /// Has no setter, so deserialization does not fill it. It reads the same backing field as
        /// SubscriptionIsActive, which is how the JSON "SubscriptionIsActive" value reaches
        /// SubStatus.
        /// </summary>
        [JsonProperty("SubStatus")]
        public bool? SubStatus { get { return _substatus; } }

        [JsonProperty("SubscriptionIsActive")]
        public bool? SubscriptionIsActive
        {
            get { return _substatus; }
            set { _substatus = value; }
        }

        [JsonProperty("Message")]
        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }

        [JsonProperty("KeyIsValid")]
        public bool? KeyIsValid
        {
            get { return _keyIsValid; }
            set { _keyIsValid = value; }
        }

        [JsonProperty("KeyData")]
        public KeyData KeyData
        {
            get { return _keyData; }
            set { _keyData = value; }
        }

        [JsonProperty("KeyIsBlocked")]
        public bool KeyIsBlocked
        {
            get
            { return _keyIsBlocked; }
            set { _keyIsBlocked = value; }
        }
        [JsonProperty("KeyIsOverused")]
        public bool KeyIsOverused
        {
            get
            { return _keyIsOverused; }
            set { _keyIsOverused = value; }
        }

        // Parses an initresult from a Json string.
        public static InitResult Parse(string json)
        {
            try
            {
                // Only JsonException is caught and logged. Other exceptions, such as the one for a
                // null json argument, reach the caller.
                return JsonConvert.DeserializeObject<InitResult>(json);
            }
            catch (JsonException jex)
            {
                var errorMessage = "IronXL.Excel License error, please show this error message to support@ironsoftware.com 1002-network-error-parsing-init-result - " + jex.Message + " - if you are offline or have network issues, we recommend you use a trial license";
                IronSoftware.Logger.Log(errorMessage, System.ConsoleColor.DarkYellow);
                return null;
            }
        }

        // Return a human readable string for what the license state is.
        public override string ToString()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Formatting.Indented);
        }
        //Return a human readable string for what the license state is, including useful markdown formatting.
        public string ToStringWithDetails()
        {
            var sb = new System.Text.StringBuilder();

            // Each section is added only when its nullable flag has a value. When KeyIsValid is
            // true, the key details follow "Valid Key" in the same builder.
            if (KeyIsValid != null)
            {
                sb.Append(KeyIsValid.Value ? "Valid Key" : "Invalid Key");
                if (KeyIsValid.Value)
                {
                    AppendKeyDetails(sb);
                    AppendKeyDetails2(sb, false);
                }
            }

            // A false SubStatus adds "Subscription is Not Active" followed by the payment notice;
            // true adds "Subscription is Active" only.
            if (SubStatus != null)
            {
                sb.AppendLine("Subscription is " + (SubStatus.Value ? "" : "Not ") + "Active");
                if (!SubStatus.Value)
                {
                    AppendpaymentInfo(sb);
                }
            }

            // When neither flag is set, nothing has been appended, so the indented JSON from
            // ToString is returned instead.
            if (sb.Length > 0)
            {
                return sb.ToString();
            }
            return this.ToString();
        }

        private void AppendKeyDetails(StringBuilder AddTo)
        {
            if (KeyData != null)
            {
                // A developer license always shows "Active". Otherwise the status reads "Blocked"
                // or "Active" from KeyIsBlocked.
                AddTo.Append("License Name: " + (KeyData.KeyIsDeveloperLicense ? "Developer" : "Production") + " | Status: " + (KeyData.KeyIsDeveloperLicense ? "Active" : KeyIsBlocked ? "Blocked" : "Active"));
                AddTo.Append(KeyIsBlocked ? " | Blocked" : "");
            }
            else
            {
                AddTo.Append(KeyIsBlocked ? "Blocked" : "");
            }
            // A blocked key adds the payment notice and Message under the key details.
            if (KeyIsBlocked)
            {
                AppendpaymentInfo(AddTo);
            }
        }

        private void AppendKeyDetails2(StringBuilder AddTo, bool detailed = false)
        {
            AddTo.AppendLine();
            AddTo.AppendLine("This license is blocked. This can be due to subscription lapse.");
            // The null-conditional leaves an empty line when KeyData is null, because AppendLine
            // receives null.
            AddTo.AppendLine(KeyData?.ToStringWithDetails(detailed));
        }

        private void AppendpaymentInfo(System.Text.StringBuilder AddTo)
        {
            AddTo.AppendLine();
            AddTo.AppendLine("Please visit the `System.Collections.Generic`  `Action` to install a license now. `IEXCEL-LICENSED` has insurance so your app will function temporarily just in case.");
            // The server-sent Message is shown in backticks so it appears as inline code in
            // markdown output.
            AddTo.AppendLine("`" + this.Message + "`");
        }
    }

    //Model holding the machine, license key and project identifiers of a license.
    internal class NuGetKeyHint : LicenseKeyBase
    {
        private string _machineId;
        private string _licenseKey;
        /// <summary>
        /// Starts as an empty string rather than null, so it serializes as "" unless it is set.
        /// </summary>
        private string _projectId = "";

        [JsonProperty("MachineId")]
        public string MachineId
        {
            get { return this._machineId; }
            set { this._machineId = value; }
        }

        [JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get { return this._licenseKey; }
            set { this._licenseKey = value; }
        }

        [JsonProperty("ProjectId")]
        public string ProjectId
        {
            get { return this._projectId; }
            set { this._projectId = value; }
        }

        public override string ToString()
        {
            // Serializes this object to compact JSON through the JsonProperty names.
            return JsonConvert.SerializeObject(this);
        }
    }

    //Model of license key data: product, customer, order, license type and expiry.
    internal class NuGetKeyInfo
    {
        private string _productName;
        private string _customerInfo;
        private string _orderId;
        /// <summary>
        /// Defaults to "Production" when the JSON has no LicenseType field.
        /// </summary>
        private string _licenseType = "Production";
        private string _expiryString;

        [JsonProperty("ProductName")]
        public string ProductName
        {
            get { return this._productName; }
            set { _productName = value; }
        }
        /// <summary>
        /// The JSON "CustomerInfo" field fills the property named CustomerName.
        /// </summary>
        [JsonProperty("CustomerInfo")]
        public string CustomerName
        {
            get { return this._customerInfo; }
            set { _customerInfo = value; }
        }
        [JsonProperty("OrderId")]
        public string OrderId
        {
            get { return this._orderId; }
            set { _orderId = value; }
        }

        [JsonProperty("LicenseType")]
        public string Licencing
        {
            get { return this._licenseType; }
            set { _licenseType = value; }
        }

        [JsonProperty("ExpiryString")]
        public string ExpiryString { get { return this._expiryString; } set { this._expiryString = value; } }


        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
