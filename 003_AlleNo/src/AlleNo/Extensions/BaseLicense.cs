/*
 * Stores, finds and removes license records on disk for a license type T that derives from this
 * class. Each record is a JSON object holding key, product, expiry, last check and checksum.
 * Saving stamps LastCheck, asks the derived class for a checksum, serializes, and writes either
 * encrypted bytes or plain text depending on T's StandaloneLicenseAttribute. Loading reverses that
 * path: read (decrypting when standalone), deserialize into T, drop expired records and remember
 * the file path, while LoadLicense and LoadAllLicenses also drop records whose IsValid is false.
 * File names combine backup key, product name and a deployment name taken from T's attributes, and
 * the same suffix picks this deployment's files out of the shared license directory.
 */
using IronSoftware;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// 授权管理基类
    /// </summary>
    /// <typeparam name="T">派生类类型</typeparam>
    internal abstract class BaseLicense<T> where T : BaseLicense<T>
    {
        #region Member Variables

        /// <summary>
        /// 授权文件扩展名
        /// </summary>
        public static readonly string LICENSE_EXTENSION = ".lic";

        /// <summary>
        /// 加密密钥
        /// </summary>
        public static readonly string ENCRYPTION_KEY;

        /// <summary>
        /// 加密IV
        /// </summary>
        public static readonly string ENCRYPTION_IV;
        #endregion

        #region Static Constructors
        /// <summary>
        /// Runs once per closed generic type, so every derived license type gets its own copy of
        /// these static fields.
        /// </summary>
        static BaseLicense()
        {
            // The constructor body runs after the field initializer, so this is the value that
            // remains; it matches the initializer.
            LICENSE_EXTENSION = ".lic";
#pragma warning disable CS0628
            ENCRYPTION_KEY = @"MIIFIjANBgkqhkiG9w0BAQEFAAOCBQ8AMIIFCgKCBQEApIIuUhFkH/pqULijG4OJ
G8PUpmn3wvRLhhGqUBmAYYl9lX0jxbJtuq2SnbhGBNYC5zmtOETT2MzYTMrAyS1Y
ysXiCGlHJhLlWAB48j2ZY/w1WDG7mhi8T98/PGrpoiF+pM3urO98PfHG4HKEVSNZ
k8au5RmwcIMTJCwmLdZ0im+j5CGmpAmN8auH/84I+jraRamo4Eo0I7pgdDlzK5BT
S2U/KaCKLsaDesEq9EypXMr9b3J2AD4ZrjWpRue82yZ+12ayRr6BUdKTQvyeBQyD
Be2+idEJ1hvHgVUExLBzQhKqpa42tYSpadiXUZPCufUlnTTqGM0Xh35C5tuTL9i2
a37tCNnc7mEkhAmc9EU/55fOjC9tdE/2CW162QS0JKHOWVB3XMMU+20WqgB7dxmS
/XWzSTzfNL401fgamQu31K0adt+7G2UDc3Q7wmbmw11KnxUItUO8vWVJ7s41EZY1
P0jranzd8zfuN6/VKMl71UFnDNqfPrmIVJ70oyG9M/L3KoVndiPlaaodjC1a2tW/
S0Z+iG3gQSagrexwrAR32tB2JReV1yeBE/03LckWAsIJW83KfWYokEv31J64mm4F
dBokIS2eRIzoadgJwdPgCYDomytmA2sDxnkvF3Ag+62OqZqe5weU9Yx5WD2qql80
nN7mqL4uoRpM1/OJdIi7LXWw9x0eq7bVXrN5Kiha6qePKkzvkynNbBCHonS/dKhb
lgRVPw9rUroOY1Y56tI8NILZfYHpalNRCtqwB/N6L1/WmSFapm0g8KCNujjJjpXN
Q/K4JH6I9YZ6s3sFa1Jx38Jg42HtF5fVTYn6u0so7zssye5F86NtxYWgJTd+3Xls
HnXJRtHjPJLFgXWSuReDdLOE92uV/a+sUzC7LEMAhX12SEROci4A5EVM/5UatSdI
niPTBmvluSA/sfaQ6eRlUUpk4YwX0Sg3d1sueih8pV7O90X1Xw92770ycTFjsV9r
2LwlvR9l9iae8ybYudlCSRHoPg4uWN3D+ODR6hnnVH+18rMNAHAXM7Ua3rVVyXnM
ztUsLL5VBPTeeabRb8hVNi79K6yS6f8+dsdiMKxwbIgqE7Fq5tgT6oDedFzHT+5O
uZmCc399PV3JKwbAvGlC1DslRKcM6u0VsGhM9wey7vC2qAgbXJIpWhcx1r+auK1r
g7g7VxOeQM0gksDyrU+qOonWMZ8gQng9V0DATyW573h/Rk84wUWnQ+etH6p5vSYT
ZjjpoQ5Q2cXiYdjbKutQv3QH0F1lB1aO3DjsvtFa3KGG+fQSRR2V3rPKtFwFtxnf
uVnlxPF/sZVEtf/G0ZfXWGy7HQwF0+hh0noDfKYLBiU6CsTq931x5xl5OU9/8eRm
XobPdMNceTB6oXIKNbRRTHVaPh/mLKUHLuYW/zg82Tn/TQO/xxOsDyTYid68z1kP
7CtI/q3odXVTh005Zyv2RrPR7Acs1FVPwmTuRXlW+o43ak1AFsZOgPkCAwEAAQ==
";

            ENCRYPTION_IV = @"PcbjvyEFHm80LRz/TSF+yA==
";
#pragma warning restore CS0628
        }
        #endregion

        #region Abstract Methods

        /// <summary>
        /// 计算校验和
        /// </summary>
        public abstract string CalculateChecksum();
        #endregion

        #region Properties

        /// <summary>
        /// 许可证密钥
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// 产品名称
        /// </summary>
        [JsonProperty("ProductName")]
        public string ProductName { get; set; }

        /// <summary>
        /// 过期日期（UTC）
        /// </summary>
        [JsonProperty("ExpirationDate")]
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// 最后验证时间
        /// </summary>
        [JsonProperty("LastCheck")]
        public DateTime? LastCheck { get; set; }

        /// <summary>
        /// 校验和（防伪造）
        /// </summary>
        [JsonProperty("Checksum")]
        public string Checksum { get; set; }

        /// <summary>
        /// 授权文件路径（不序列化）
        /// </summary>
        [JsonIgnore]
        public string LicenseFilePath { get; private set; }

        /// <summary>
        /// 授权是否有效
        /// </summary>
        [JsonIgnore]
        public abstract bool IsValid { get; }

        /// <summary>
        /// 备份密钥（用于授权文件名）
        /// </summary>
        [JsonIgnore]
        public virtual string BackupKey { get; set; } = "";

        /// <summary>
        /// 是否为独立部署模式（基于特性）
        /// </summary>
        [JsonIgnore]
        public static bool IsStandaloneDeployment
        {
            get
            {
                // Looks the attribute up on T, inherited ones included, on every read. A derived
                // class gets encrypted files only by carrying StandaloneLicenseAttribute with
                // EnableStandaloneDeployment set; without the attribute it gets plain-text files.
                var standaloneAttr = typeof(T).GetCustomAttributes(typeof(StandaloneLicenseAttribute), true);
                return standaloneAttr.Length > 0 && ((StandaloneLicenseAttribute)standaloneAttr.First()).EnableStandaloneDeployment;
            }
        }

        /// <summary>
        /// 部署根目录名称（来自特性）
        /// </summary>
        [JsonIgnore]
        public static string DEPLOYMENT_ROOT_DIRECTORY
        {
            get
            {
                // Without DeploymentDirectoryAttribute the name comes from T's type name with
                // every "License" removed, e.g. a type named AlleNoLicense yields AlleNo. This
                // value is part of every file name, filter and log message below.
                var deployAttr = typeof(T).GetCustomAttributes(typeof(DeploymentDirectoryAttribute), true);
                if (deployAttr.Length == 0)
                {
                    return typeof(T).Name.Replace("License", "");
                }
                return ((DeploymentDirectoryAttribute)deployAttr.First()).DirectoryName;
            }
        }

        /// <summary>
        /// 是否已过期
        /// </summary>
        [JsonIgnore]
        public bool IsExpired
        {
            get
            {
                if (ExpirationDate == null)
                {
                    return false; // 永不过期
                }
                // Compared against UtcNow, so ExpirationDate is expected in UTC; a date exactly
                // equal to now is not yet expired.
                return ExpirationDate < DateTime.UtcNow;
            }
        }

        /// <summary>
        /// 是否需要更新缓存
        /// </summary>
        [JsonIgnore]
        public virtual bool NeedsCacheRenewal
        {
            get
            {
                var thirtyDaysAgo = DateTime.UtcNow.AddDays(-30);
                // If LastCheck is null the lifted comparison is false, so a record that was never
                // stamped does not ask for renewal. For example, a LastCheck 31 days ago gives
                // true and one 29 days ago gives false.
                return LastCheck < thirtyDaysAgo;
            }
        }
        #endregion
        #region Static Methods

        /// <summary>
        /// 加载所有有效的本地授权
        /// </summary>
        public static List<T> LoadAllLicenses()
        {
            string licenseDirectory = GetLicenseDirectory();

            // A missing directory yields an empty list rather than an exception.
            if (!Directory.Exists(licenseDirectory))
            {
                Logger.Log($"授权目录不存在: {licenseDirectory}", ConsoleColor.DarkYellow);
                return new List<T>();
            }

            var licenses = new List<T>();
            var licenseFiles = Directory.GetFiles(licenseDirectory);

            // Keeps only files ending with this deployment's suffix, e.g. "_AlleNo_.lic", so
            // licenses of other deployments in the shared directory are skipped. Each file is
            // loaded, which drops expired ones, and is kept only if the derived IsValid accepts
            // it.
            foreach (var firstFilePath in licenseFiles.Where(f => f.EndsWith($"{DEPLOYMENT_ROOT_DIRECTORY}_{LICENSE_EXTENSION}")).ToList())
            {
                var license = LoadLicenseFromFile(firstFilePath);
                if (license != null && license.IsValid)
                {
                    licenses.Add(license);
                }
            }

            return licenses;
        }

        /// <summary>
        /// 使用产品名称和备份密钥加载特定授权
        /// </summary>
        /// <param name="productName">产品名称</param>
        /// <param name="backupKey">备份密钥</param>
        public static T LoadLicense(string productName, string backupKey = "")
        {
            // Rebuilds the same path Save uses, so productName and backupKey must match the values
            // the record was saved with.
            string licensePath = GetLicensePath(productName, backupKey);

            T? license = LoadLicenseFromFile(licensePath);
            if (license == null)
            {
                return null;
            }

            // LoadLicenseFromFile checks only expiry; validity is checked here through the derived
            // class's IsValid.
            if (!license.IsValid)
            {
                Logger.Log($"{DEPLOYMENT_ROOT_DIRECTORY} 授权无效", ConsoleColor.DarkYellow);
                return null;
            }

            return license;
        }

        /// <summary>
        /// 从文件加载授权
        /// </summary>
        public static T LoadLicenseFromFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                Logger.Log($"{DEPLOYMENT_ROOT_DIRECTORY} 授权文件不存在", ConsoleColor.DarkYellow);
                return null;
            }

            // The read format must match the one SaveLicenseToFile used for this type, so the
            // standalone attribute has to be the same when saving and loading.
            string encryptedContent = IsStandaloneDeployment ? ReadLicenseFile(filePath) : ReadPlainFile(filePath);

            // Null content from a failed read is handled inside DeserializeLicense.
            T license = DeserializeLicense(encryptedContent);
            if (license == null)
            {
                return null;
            }

            if (license.IsExpired)
            {
                Logger.Log($"{DEPLOYMENT_ROOT_DIRECTORY} 授权文件已过期", ConsoleColor.DarkYellow);
                return null;
            }

            // LicenseFilePath is not serialized, so it is restored here from the actual location;
            // DeleteLicenseFile relies on it.
            license.LicenseFilePath = filePath;
            return license;
        }
        #endregion
        #region Protected Methods

        /// <summary>
        /// 获取产品标识的授权文件路径
        /// </summary>
        private static string GetLicensePath(string productName, string backupKey)
        {
            string licenseDirectory = GetLicenseDirectory();
            string fileName = BuildLicenseFileName(productName, backupKey);
            return Path.Combine(licenseDirectory, fileName);
        }

        /// <summary>
        /// 保存授权到默认路径
        /// </summary>
        public void Save()
        {
            // Product name is part of the file name, so saving without one is refused.
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log($"保存 {DEPLOYMENT_ROOT_DIRECTORY} 许可证时，产品名称不能为空", ConsoleColor.DarkYellow);
                return;
            }

            string licensePath = GetLicensePath(ProductName, BackupKey);
            SaveLicenseToFile(licensePath);
        }

        /// <summary>
        /// 计算校验和并将授权保存到指定文件
        /// </summary>
        public void SaveLicenseToFile(string licensePath)
        {
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log($"保存 {DEPLOYMENT_ROOT_DIRECTORY} 许可证文件时，产品名称不能为空", ConsoleColor.DarkYellow);
                return;
            }

            // LastCheck is stamped before the checksum, so CalculateChecksum works on the object
            // as it will be serialized.
            LastCheck = DateTime.UtcNow;
            Checksum = CalculateChecksum();
            string content = SerializeLicense();

            if (string.IsNullOrEmpty(content))
            {
                Logger.Log($"序列化 {DEPLOYMENT_ROOT_DIRECTORY} 许可证失败", ConsoleColor.DarkYellow);
                return;
            }

            // Written in the same format LoadLicenseFromFile reads for this type.
            if (IsStandaloneDeployment)
            {
                WriteFile(content, licensePath);
                // Recording the path lets DeleteLicenseFile later remove this file without
                // rebuilding the name.
                LicenseFilePath = licensePath;
                return;
            }

            WritePlainFile(content, licensePath);
            LicenseFilePath = licensePath;
        }
        #endregion
        #region File Operations

        /// <summary>
        /// 将授权序列化为JSON文本
        /// </summary>
        public string SerializeLicense()
        {
            // Serializes this instance as its runtime type, so derived-class properties are
            // written alongside the base ones. Members marked JsonIgnore, such as LicenseFilePath,
            // IsValid and BackupKey, are left out.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// 从文件中清除所有授权
        /// </summary>
        public static void ClearAllLicenses()
        {
            string licenseDirectory = GetLicenseDirectory();
            if (!Directory.Exists(licenseDirectory))
            {
                Logger.Log($"授权目录不存在: {licenseDirectory}", ConsoleColor.DarkYellow);
                return;
            }

            // Deletes every file in the shared license directory, including those of other
            // deployments; a failure on one file is logged and the loop goes on.
            foreach (var file in Directory.GetFiles(licenseDirectory))
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    Logger.Log($"清除授权文件失败 {file}: {ex.Message}", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// 清除当前部署的所有授权
        /// </summary>
        public static void ClearDeploymentLicenses()
        {
            string licenseDirectory = GetLicenseDirectory();
            if (!Directory.Exists(licenseDirectory))
            {
                Logger.Log($"授权目录不存在: {licenseDirectory}", ConsoleColor.DarkYellow);
                return;
            }

            var files = Directory.GetFiles(licenseDirectory);
            foreach (var file in files)
            {
                try
                {
                    // Same suffix filter as LoadAllLicenses, so only files of this deployment are
                    // removed.
                    if (!File.Exists(file) || !file.EndsWith($"{DEPLOYMENT_ROOT_DIRECTORY}_{LICENSE_EXTENSION}"))
                    {
                        continue;
                    }

                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    Logger.Log($"清除授权文件失败 {file}: {ex.Message}", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// 从文件中清除指定授权
        /// </summary>
        public static void ClearLicense(string productName, string backupKey = "")
        {
            if (string.IsNullOrEmpty(productName))
            {
                Logger.Log($"清除 {DEPLOYMENT_ROOT_DIRECTORY} 授权时，产品名称不能为空", ConsoleColor.DarkYellow);
                return;
            }

            // Built the same way Save builds it; a missing file is logged and not treated as an
            // error.
            string licensePath = GetLicensePath(productName, backupKey);

            if (!File.Exists(licensePath))
            {
                Logger.Log($"授权文件不存在: {licensePath}", ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(licensePath);
            }
            catch (Exception ex)
            {
                Logger.Log($"清除授权文件 {licensePath} 失败: {ex.Message}", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// 删除当前授权对应的文件
        /// </summary>
        public void DeleteLicenseFile()
        {
            // Only instances that were loaded from a file or saved to one have a path set.
            if (string.IsNullOrEmpty(LicenseFilePath))
            {
                Logger.Log("无法删除许可证文件, 许可证路径为空", ConsoleColor.DarkYellow);
                return;
            }

            if (!File.Exists(LicenseFilePath))
            {
                Logger.Log($"许可证文件不存在: {LicenseFilePath}", ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(LicenseFilePath);
            }
            catch (Exception ex)
            {
                Logger.Log($"正在清除当前许可证文件: {LicenseFilePath} 失败: {ex.Message}", ConsoleColor.DarkYellow);
            }
        }

        private static string GetLicenseDirectory()
        {
            // All deployments share one "Licenses" data directory from LicenseHelper; the file
            // name suffix tells their files apart.
            return LicenseHelper.GetDataDirectory("Licenses");
        }

        private static string BuildLicenseFileName(string productName, string backupKey)
        {
            // Example: backupKey "K1", productName "Pro" and deployment "AlleNo" give
            // "K1_Pro_AlleNo_.lic". An empty backup key drops the leading part ("Pro_AlleNo_.lic")
            // and a null product becomes "Unknown". The "_" before ".lic" is what the suffix
            // filters match.
            var stringValue = (string.IsNullOrEmpty(backupKey) ? "" : backupKey + "_")
                + (productName ?? "Unknown")
                + "_" + DEPLOYMENT_ROOT_DIRECTORY
                + "_" + LICENSE_EXTENSION;

            return stringValue;
        }
        #endregion

        /// <summary>
        /// 获取当前授权的完整文件路径
        /// </summary>
        public string GetCurrentLicenseFullPath()
        {
            // Computed from the current ProductName and BackupKey, so it can differ from
            // LicenseFilePath if those changed after loading or saving.
            return GetLicensePath(ProductName, BackupKey);
        }

        /// <summary>
        /// 将序列化的授权加密保存到文件磁盘
        /// </summary>
        static void WriteFile(string encryptedContent, string licensePath)
        {
            // Encryption runs outside the try, so an exception from it is not caught here and
            // reaches the caller.
            byte[] encryptedBytes = LicenseHelper.EncryptString(encryptedContent);
            try
            {
                // FileMode.Create overwrites an existing license file with the same name.
                using (var fileStream = new FileStream(licensePath, FileMode.Create))
                {
                    fileStream.Write(encryptedBytes, 0, encryptedBytes.Length);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"保存许可证文件 {licensePath} 失败: {ex.Message}", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// 将序列化的授权以文本保存到文件磁盘
        /// </summary>
        private void WritePlainFile(string content, string licensePath)
        {
            try
            {
                // Creates the license directory on the first plain-text save.
                string directory = Path.GetDirectoryName(licensePath);
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                File.WriteAllText(licensePath, content);
            }
            catch (Exception ex)
            {
                Logger.Log($"保存许可证文件 {licensePath} 失败: {ex.Message}", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// 从文件磁盘读取并解密序列化的授权
        /// </summary>
        static string ReadLicenseFile(string licensePath)
        {
            try
            {
                using (var fileStream = new FileStream(licensePath, FileMode.Open))
                {
                    // Reads the whole file into a buffer sized to its length and hands it to
                    // LicenseHelper for decryption. Any error in reading or decrypting is logged
                    // and ends in null.
                    byte[] encryptedBytes = new byte[fileStream.Length];
                    fileStream.Read(encryptedBytes, 0, encryptedBytes.Length);
                    return LicenseHelper.DecryptFromBytes(encryptedBytes);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"加载 {DEPLOYMENT_ROOT_DIRECTORY} 许可证文件失败: {ex.Message}", ConsoleColor.DarkYellow);
            }

            return null;
        }

        /// <summary>
        /// 从文件磁盘读取文本形式的授权
        /// </summary>
        static string ReadPlainFile(string licensePath)
        {
            try
            {
                // A read error returns null, which DeserializeLicense then logs as empty content.
                return File.ReadAllText(licensePath);
            }
            catch (Exception ex)
            {
                Logger.Log($"读取 {DEPLOYMENT_ROOT_DIRECTORY} 许可证文件失败: {ex.Message}", ConsoleColor.DarkYellow);
            }

            return null;
        }

        /// <summary>
        /// 将序列化的文本反序列化为对象
        /// </summary>
        public static T DeserializeLicense(string encryptedContent)
        {
            // Null arrives from a failed read; it is logged and mapped to null just like a parse
            // failure.
            if (encryptedContent == null)
            {
                Logger.Log($"{DEPLOYMENT_ROOT_DIRECTORY} 许可证内容为空", ConsoleColor.DarkYellow);
                return null;
            }

            try
            {
                // Deserializes straight into T so derived-class fields are filled. This method
                // does not compare Checksum with CalculateChecksum.
                return JsonConvert.DeserializeObject<T>(encryptedContent);
            }
            catch (Exception ex)
            {
                Logger.Log($"反序列化 {DEPLOYMENT_ROOT_DIRECTORY} 许可证文件失败: {ex.Message}", ConsoleColor.DarkYellow);
            }

            return null;
        }
    }
}
