/*
 * Plain data types carry JSON between this program and a remote service: file listing and upload
 * replies, license status, machine registration, license details, validation requests, limits and
 * per-machine usage. Newtonsoft.Json maps each property through its JsonProperty name. The Parse
 * helpers on the response types swallow every deserialization exception and return null, so
 * callers must null-check. LicenseValidationRequest can be filled from the current machine through
 * Create, rebuilt from a delimited text form by Parse, written back as text by ToPlainText, or
 * dumped as indented JSON.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Files has no initializer, so it stays null when the reply has no "files" key.
    /// </summary>
    internal class FileListResponse
    {
        [JsonProperty("ok")]
        public bool Ok { get; set; }

        [JsonProperty("files")]
        public List<FileEntry> Files { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }

        public static FileListResponse Parse(string json)
        {
            // A malformed body gives null instead of an exception. A JSON literal null also gives
            // null, so null cannot tell the two cases apart.
            try { return JsonConvert.DeserializeObject<FileListResponse>(json); } catch (Exception) { }
            return null;
        }
    }

    internal class FileEntry
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }
    }

    /// <summary>
    /// Reply to an upload request. FileId and UploadUrl are plain strings with no defaults, so they
    /// stay null when the keys are missing.
    /// </summary>
    internal class UploadResponse
    {
        [JsonProperty("ok")]
        public bool Ok { get; set; }

        [JsonProperty("file_id")]
        public string FileId { get; set; }

        [JsonProperty("upload_url")]
        public string UploadUrl { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }


        public static UploadResponse Parse(string json)
        {
            // Same null-on-failure contract as FileListResponse.Parse.
            try { return JsonConvert.DeserializeObject<UploadResponse>(json); } catch (Exception) { }
            return null;
        }

    }

    /// <summary>
    /// Every limit and flag is nullable, so a key missing from the reply stays null instead of
    /// reading as 0 or false.
    /// </summary>
    internal class LicenseStatusResponse : xlirlb
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get; set;
        }

        [JsonProperty("Status")]
        public xlirlx? Status
        {
            get; set;
        }

        [JsonProperty("DevLimit")]
        public int? DevLimit
        {
            get; set;
        }

        [JsonProperty("LocationLimit")]
        public int? LocationLimit
        {
            get; set;
        }

        [JsonProperty("ProjectLimit")]
        public int? ProjectLimit
        {
            get; set;
        }

        [JsonProperty("UpgradeURL")]
        public string UpgradeUrl
        {
            get; set;
        }

        [JsonProperty("Whitelist")]
        public bool? Whitelist
        {
            get; set;
        }

        [JsonProperty("WhitelistReason")]
        public string WhitelistReason
        {
            get; set;
        }

        [JsonProperty("Overuse")]
        public bool? Overuse
        {
            get; set;
        }

        [JsonProperty("EmailSent")]
        public bool? EmailSent
        {
            get; set;
        }

        public override string ToString()
        {
            // Default settings write null members as JSON null, and LicenseKey is included in the
            // output.
            return JsonConvert.SerializeObject(this);
        }

    }

    internal class LicenseMachineRequest : xlirlb
    {
        [JsonProperty("MachineId")]
        public string MachineId
        {
            get; set;
        }

        [JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get; set;
        }


        [JsonProperty("ProjectId")]
        public string ProjectId
        {
            // The empty-string default makes an unset ProjectId serialize as "" rather than null.
            get; set;
        } = "";

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }

    }

    internal class LicenseInfo
    {
        [JsonProperty("ProductName")]
        public string ProductName
        {
            get; set;
        }

        [JsonProperty("CustomerInfo")]
        public string CustomerInfo
        {
            get; set;
        }

        [JsonProperty("OrderId")]
        public string OrderId
        {
            get; set;
        }

        [JsonProperty("LicenseType")]
        public string LicenseType
        {
            // The default comes from xliroi.ynfrlg(8032). Deserialization replaces it only when
            // the JSON carries "LicenseType".
            get; set;
        } = xliroi.ynfrlg(8032);

        [JsonProperty("ExpiryString")]
        public string ExpiryString
        {
            get; set;
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }

    internal class LicenseValidationRequest : xlirlb
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get; set;
        }

        [JsonProperty("OnlyValidate")]
        public bool OnlyValidate
        {
            get; set;
        } = false;

        [JsonProperty("GetSubStatus")]
        public bool GetSubStatus
        {
            get; set;
        } = false;

        /// <summary>
        /// This has no JsonProperty attribute, but Newtonsoft serializes public properties by
        /// default, so ToString still writes it. A null key gives ""; otherwise the key is split on
        /// the character from xliroj.ynfrlj(64) and the segment at index xliroj.ynfrlj(0) is
        /// returned. If that character is absent, Split yields the whole key as its only segment.
        /// </summary>
        public string KeyPrefix
        {
            get
            {
                return LicenseKey == null ? "" : LicenseKey.Split((char)xliroj.ynfrlj(64))[xliroj.ynfrlj(0)];
            }
        }

        [JsonProperty("MachineId")]
        public string MachineId
        {
            get; set;
        }

        [JsonProperty("ProjectId")]
        public string ProjectId
        {
            get; set;
        }

        [JsonProperty("Location")]
        public string Location
        {
            get; set;
        }

        [JsonProperty("DevelopmentEnvironmentDetected")]
        public bool? DevelopmentEnvironmentDetected
        {
            get; set;
        }

        /// <summary>
        /// OnlyValidate and GetSubStatus keep their false defaults. The machine, project and
        /// environment values come from the xlirky and xlirlh calls at the moment of the call.
        /// </summary>
        public static LicenseValidationRequest Create<T>(string licenseKey, string location = null)
        {
            return new LicenseValidationRequest
            {
                LicenseKey = licenseKey,
                MachineId = xlirky.avfmwk(),
                ProjectId = xlirky.avfmwm(),
                Location = location,
                DevelopmentEnvironmentDetected = xlirlh.oaoxld()
            };
        }

        /// <summary>
        /// Keys that match none of the branches are ignored, and fields never seen keep their
        /// defaults (null, or false for the bools). A null text throws at TrimStart.
        /// </summary>
        public static LicenseValidationRequest Parse(string text)
        {
            LicenseValidationRequest request = new LicenseValidationRequest();
            // Leading characters equal to xliroj.ynfrlj(501) are stripped before the text is split
            // into entries on the xliroj.ynfrlj(60) character.
            foreach (var entry in text.TrimStart((char)xliroj.ynfrlj(501)).Split((char)xliroj.ynfrlj(60)))
            {
                var parts = entry.Split((char)xliroj.ynfrlj(1053));
                // Entries whose part count differs from xliroj.ynfrlj(5) are skipped whole, so a
                // bad entry does not stop the rest from being read.
                if (parts.Length != xliroj.ynfrlj(5))
                {
                    continue;
                }
                string key = parts[xliroj.ynfrlj(0)];
                string value = parts.Length >= xliroj.ynfrlj(5) ? parts[xliroj.ynfrlj(1)] : "";

                if (key == xliroi.ynfrlg(8018))
                {
                    request.LicenseKey = value;
                }
                else if (key == xliroi.ynfrlg(8001))
                {
                    // Only the exact value "1" sets true; "true", "01" or "" all give false.
                    request.GetSubStatus = value.ToString() == "1";
                }
                else if (key == xliroi.ynfrlg(7948))
                {
                    request.MachineId = value;
                }
                else if (key == xliroi.ynfrlg(8152))
                {
                    request.ProjectId = value;
                }
                else if (key == xliroi.ynfrlg(8140))
                {
                    request.Location = value;
                }
                else if (key == xliroi.ynfrlg(8095))
                {
                    // bool.Parse accepts only true/false, case-insensitive and whitespace-trimmed.
                    // Any other value throws FormatException out of Parse, and no partially filled
                    // request is returned.
                    request.DevelopmentEnvironmentDetected = bool.Parse(value);
                }
            }
            return request;
        }

        public string ToPlainText()
        {
            // Only these five fields are written; OnlyValidate and GetSubStatus are left out. A
            // null string concatenates as empty, and a null DevelopmentEnvironmentDetected formats
            // as an empty placeholder.
            string text = xliroi.ynfrlg(4189) +
                            LicenseKey +
                            xliroi.ynfrlg(4179) +
                            MachineId +
                            xliroi.ynfrlg(4161) + ProjectId +
                            xliroi.ynfrlg(4149) + Location + string.Format(xliroi.ynfrlg(4127), DevelopmentEnvironmentDetected);
            return text;
        }

        public override string ToString()
        {
            // The indented JSON also includes KeyPrefix and both bool flags.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

    }

    /// <summary>
    /// The ints are non-nullable, so a missing limit deserializes to 0, which cannot be told apart
    /// from an explicit zero.
    /// </summary>
    internal class LicenseLimits
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get; set;
        }

        [JsonProperty(PropertyName = "DevLimit")]
        public int DevLimit
        {
            get; set;
        }

        [JsonProperty(PropertyName = "LocationLimit")]
        public int LocationLimit
        {
            get; set;
        }

        [JsonProperty(PropertyName = "ProjectLimit")]
        public int ProjectLimit
        {
            get; set;
        }

        [JsonProperty(PropertyName = "UpgradeURL")]
        public string UpgradeUrl
        {
            get; set;
        } = "";
    }

    internal class LicenseUsage
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get; set;
        }

        [JsonProperty("DevLimit")]
        public int DevLimit
        {
            get; set;
        }

        [JsonProperty("ProjectLimit")]
        public int ProjectLimit
        {
            get; set;
        }

        [JsonProperty("LocationLimit")]
        public int LocationLimit
        {
            get; set;
        }

        [JsonProperty("Machines")]
        public List<MachineInfo> Machines
        {
            // The empty-list default keeps Machines non-null when the key is missing. An explicit
            // JSON null still overwrites it with null.
            get; set;
        } = new List<MachineInfo>();

        public static List<LicenseUsage> ParseList(string json)
        {
            // Unlike the Parse helpers above, this does not catch anything: malformed JSON throws
            // a Newtonsoft exception to the caller, and a JSON null returns null.
            return JsonConvert.DeserializeObject<List<LicenseUsage>>(json);
        }
    }

    internal class MachineInfo
    {
        [JsonProperty("MachineName")]
        public string MachineName
        {
            get; set;
        }

        [JsonProperty("IpAddress")]
        public string IpAddress
        {
            get; set;
        }

        /// <summary>
        /// Status is a free string here, not the xlirlx? type used by LicenseStatusResponse.
        /// </summary>
        [JsonProperty("Status")]
        public string Status
        {
            get; set;
        }
    }

}
