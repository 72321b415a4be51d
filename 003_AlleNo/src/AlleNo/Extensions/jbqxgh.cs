/*
 * Data classes that Newtonsoft.Json maps to and from JSON: the reply to an upload, a license's
 * status, and a license validation request. LicenseValidation can be filled from the running
 * environment by Create, read from a delimited line by Parse, written back to a line by ToLine, or
 * shown as indented JSON. Every property is a plain wrapper over its backing field, and the
 * JsonProperty names set the JSON keys.
 */
using AlleNo.Extensions;
using System;
using System.Configuration.Assemblies;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Cryptography;
using System.Timers;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Reply to an upload call. On success it holds a file id and an upload URL; on failure it
    /// holds an error text.
    /// </summary>
    class UploadResponse
    {
        private bool ok;
        private string fileId;
        private string uploadUrl;
        private string error;

        [Newtonsoft.Json.JsonProperty("ok")]
        public bool Ok {
            get { return ok; }
            set { ok = value; }
        }
        [Newtonsoft.Json.JsonProperty("file_id")]
        public string FileId {
            get { return fileId; }
            set { fileId = value; }
        }
        [Newtonsoft.Json.JsonProperty("upload_url")]
        public string UploadUrl {
            get { return uploadUrl; }
            set { uploadUrl = value; }
        }
        [Newtonsoft.Json.JsonProperty("error")]
        public string Error {
            get { return error; }
            set { error = value; }
        }

        /// <summary>
        /// Returns null when the JSON cannot be deserialized, because any exception is swallowed.
        /// Callers must check for null before reading Ok or the other fields.
        /// </summary>
        public static UploadResponse Parse(string json)
        {
            try
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<UploadResponse>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    /// <devdoc>
    ///    License State information definition.
    /// </devdoc>
    class LicenseStatus : jbqxhj
    {
        private string licenseKey;
        /// <summary>
        /// The limits and flags are nullable, so keys missing from the JSON stay null. This lets
        /// callers tell "not sent" apart from false or zero.
        /// </summary>
        private jbqxid? status;
        private int? devLimit;
        private int? locationLimit;
        private int? projectLimit;
        private string upgradeUrl;
        private bool? whitelist;
        private string whitelistReason;
        private bool? overuse;
        private bool? emailSent;

        [Newtonsoft.Json.JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get { return licenseKey; }
            set { licenseKey = value; }
        }
        [Newtonsoft.Json.JsonProperty("Status")]
        public jbqxid? Status
        {
            get { return status; }
            set { status = value; }
        }
        [Newtonsoft.Json.JsonProperty("DevLimit")]
        public int? DevLimit
        {
            get { return devLimit; }
            set { devLimit = value; }
        }
        [Newtonsoft.Json.JsonProperty("LocationLimit")]
        public int? LocationLimit
        {
            get { return locationLimit; }
            set { locationLimit = value; }
        }
        [Newtonsoft.Json.JsonProperty("ProjectLimit")]
        public int? ProjectLimit
        {
            get { return projectLimit; }
            set { projectLimit = value; }
        }
        [Newtonsoft.Json.JsonProperty("UpgradeURL")]
        public string UpgradeUrl
        {
            get { return upgradeUrl; }
            set { upgradeUrl = value; }
        }
        [Newtonsoft.Json.JsonProperty("Whitelist")]
        public bool? Whitelist
        {
            get { return whitelist; }
            set { whitelist = value; }
        }
        [Newtonsoft.Json.JsonProperty("WhitelistReason")]
        public string WhitelistReason
        {
            get { return whitelistReason; }
            set { whitelistReason = value; }
        }
        [Newtonsoft.Json.JsonProperty("Overuse")]
        public bool? Overuse
        {
            get { return overuse; }
            set { overuse = value; }
        }
        [Newtonsoft.Json.JsonProperty("EmailSent")]
        public bool? EmailSent
        {
            get { return emailSent; }
            set { emailSent = value; }
        }

        /// <summary>
        /// Writes compact JSON using the same key names the properties map from.
        /// </summary>
        public override string ToString()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>
    /// Request sent to validate a license. It can travel as JSON or as the single-line text form
    /// that Parse reads and ToLine writes.
    /// </summary>
    class LicenseValidation : jbqxhj
    {
        private string licenseKey;
        private bool onlyValidate;
        private bool getSubStatus;
        private string machineId;
        private string projectId;
        private string location;
        private bool? developmentEnvironmentDetected;

        [Newtonsoft.Json.JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get { return licenseKey; }
            set { licenseKey = value; }
        }
        [Newtonsoft.Json.JsonProperty("OnlyValidate")]
        public bool OnlyValidate
        {
            get { return onlyValidate; }
            set { onlyValidate = value; }
        }
        [Newtonsoft.Json.JsonProperty("GetSubStatus")]
        public bool GetSubStatus
        {
            get { return getSubStatus; }
            set { getSubStatus = value; }
        }
        public string KeyPrefix
        {
            // Part of the key before the first jbqxkp.btadoh(61) separator, or the whole key if
            // that separator is absent. It is an empty string when LicenseKey is null.
            get { return LicenseKey != null ? LicenseKey.Split((char)jbqxkp.btadoh(61))[0] : ""; }
        }
        [Newtonsoft.Json.JsonProperty("MachineId")]
        public string MachineId
        {
            get { return machineId; }
            set { machineId = value; }
        }
        [Newtonsoft.Json.JsonProperty("ProjectId")]
        public string ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }
        [Newtonsoft.Json.JsonProperty("Location")]
        public string Location
        {
            get { return location; }
            set { location = value; }
        }
        [Newtonsoft.Json.JsonProperty("DevelopmentEnvironmentDetected")]
        public bool? DevelopmentEnvironmentDetected
        {
            get { return developmentEnvironmentDetected; }
            set { developmentEnvironmentDetected = value; }
        }

        /// <summary>
        /// MachineId, ProjectId and DevelopmentEnvironmentDetected come from the jbqxhg and jbqxhp
        /// helpers at the moment of the call. OnlyValidate and GetSubStatus keep their default of
        /// false.
        /// </summary>
        public static LicenseValidation Create<T>(string licenseKey, string location = null)
        {
            return new LicenseValidation() { LicenseKey = licenseKey, MachineId = jbqxhg.wluwtx(), ProjectId = jbqxhg.wluwtz(), Location = location, DevelopmentEnvironmentDetected = jbqxhp.cuusya() };
        }

        public static LicenseValidation Parse(string line)
        {
            LicenseValidation result = new LicenseValidation();
            // Leading marker characters are trimmed first, so they do not end up in the first
            // entry's name. The rest is split into name/value entries.
            string[] entries = line.TrimStart((char)jbqxkp.btadoh(498)).Split((char)jbqxkp.btadoh(57));
            for (int i = 0; i < entries.Length; i++) {
                string entry = entries[i];
                string[] parts = entry.Split((char)jbqxkp.btadoh(1051));
                // Entries whose part count is not exactly jbqxkp.btadoh(5) are skipped, so
                // malformed pieces are ignored without an error.
                if (parts.Length != jbqxkp.btadoh(5))
                    continue;
                string name = parts[0];
                string value = parts.Length >= jbqxkp.btadoh(5) ? parts[1] : "";
                // Names are matched against fixed keys, and unknown names are ignored. A repeated
                // name overwrites the earlier value. One key sets GetSubStatus to true whatever
                // its value is. bool.Parse throws FormatException when the development flag's
                // value is not true or false, which aborts the whole parse.
                if (name == jbqxko.btadoe(15084))
                    result.LicenseKey = value;
                else if (name == jbqxko.btadoe(15001))
                    result.GetSubStatus = true;
                else if (name == jbqxko.btadoe(14998))
                    result.MachineId = value;
                else if (name == jbqxko.btadoe(15027))
                    result.ProjectId = value;
                else if (name == jbqxko.btadoe(14923))
                    result.Location = value;
                else if (name == jbqxko.btadoe(14892))
                    result.DevelopmentEnvironmentDetected = bool.Parse(value);
            }
            // OnlyValidate is never set from the line, so it is always false on a parsed object.
            return result;
        }

        public string ToLine()
        {
            // The array is sized by jbqxkp.btadoh(40), and only some slots are filled.
            // string.Concat treats the null slots, and any null property values, as empty strings.
            string[] parts = new string[jbqxkp.btadoh(40)];
            // Each fixed label is followed by the value it introduces. Their order sets the layout
            // of the line that Parse splits apart again.
            parts[0] = jbqxko.btadoe(14573);
            parts[1] = this.LicenseKey;
            parts[jbqxkp.btadoh(5)] = jbqxko.btadoe(14471);
            parts[jbqxkp.btadoh(6)] = this.MachineId;
            parts[jbqxkp.btadoh(7)] = jbqxko.btadoe(14418);
            parts[jbqxkp.btadoh(8)] = this.ProjectId;
            parts[jbqxkp.btadoh(4)] = jbqxko.btadoe(14433);
            parts[jbqxkp.btadoh(30)] = this.Location;
            // The development flag is formatted into its label text. A null flag gives an empty
            // value, which Parse's bool.Parse would then reject.
            parts[jbqxkp.btadoh(19)] = string.Format(jbqxko.btadoe(14398), this.DevelopmentEnvironmentDetected);
            // GetSubStatus and OnlyValidate are not written, so a line round trip loses them.
            return string.Concat(parts);
        }

        public override string ToString()
        {
            // Indented JSON, unlike the compact form LicenseStatus uses, so the output reads more
            // easily.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
