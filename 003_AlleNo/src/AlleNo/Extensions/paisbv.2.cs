/*
 * Defines the JSON shapes exchanged with a remote service: replies that list files and start
 * uploads, a license status reply, a license validation request and machine details. JsonProperty
 * attributes map the wire names onto properties, using lowercase snake_case for the file classes
 * and PascalCase for the license and machine classes. The two Parse methods turn raw reply text
 * into an object and return null instead of throwing when the text cannot be read. A validation
 * request can be built by Create, read from a query string, or filled in by hand. It can then be
 * written out as a query string or as indented JSON.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    ///<summary> Ok bool Indicates whether the request was successful. </summary>
    ///<summary> Files array Array of files. </summary>
    ///<summary> Error string A string explaining the reason if the request was unsuccessful. </summary>
    internal class FileListResponse
    {
        /// <summary>
        /// Callers should check Ok before reading Files; if "files" is missing from the JSON, Files
        /// stays null, and Error carries the reason for a failed request.
        /// </summary>
        [JsonProperty(@"ok")]
#pragma warning disable 0109
        public bool Ok { get; set; }
#pragma warning restore 0109
        [JsonProperty(@"files")]
#pragma warning disable 0109
        public List<FileEntry> Files { get; set; }
#pragma warning restore 0109
        [JsonProperty(@"error")]
#pragma warning disable 0109
        public string Error { get; set; }
#pragma warning restore 0109

        /// <summary>
        /// Any exception during deserialization, such as one from malformed JSON, yields null, so
        /// callers must handle a null result as well as a reply whose Ok is false.
        /// </summary>
        public static FileListResponse Parse(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<FileListResponse>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    ///<summary> Id string The file id. </summary>
    ///<summary> Title string The file's name. </summary>
    internal class FileEntry
    {
        /// <summary>
        /// An entry whose JSON lacks "id" or "title" keeps null in that property, so consumers
        /// should not assume both are set.
        /// </summary>
        [JsonProperty(@"id")]
#pragma warning disable 0109
        public string Id { get; set; }
#pragma warning restore 0109
        [JsonProperty(@"title")]
#pragma warning disable 0109
        public string Title { get; set; }
#pragma warning restore 0109
    }

    ///<summary> Ok bool Indicates whether the request was successful </summary>
    ///<summary> FileId string File id. </summary>
    ///<summary> UploadUrl string File upload url. </summary>
    ///<summary> Error string A string explaining the reason if the request was unsuccessful. </summary>
    internal class UploadResponse
    {
        [JsonProperty(@"ok")]
#pragma warning disable 0109
        public bool Ok { get; set; }
#pragma warning restore 0109
        /// <summary>
        /// FileId and UploadUrl arrive under snake_case names, which differ from the property
        /// names, so these attributes are what make them bind at all.
        /// </summary>
        [JsonProperty(@"file_id")]
#pragma warning disable 0109
        public string FileId { get; set; }
#pragma warning restore 0109
        [JsonProperty(@"upload_url")]
#pragma warning disable 0109
        public string UploadUrl { get; set; }
#pragma warning restore 0109
        [JsonProperty(@"error")]
#pragma warning disable 0109
        public string Error { get; set; }
#pragma warning restore 0109

        /// <summary>
        /// Works the same way as FileListResponse.Parse: any deserialization exception becomes a
        /// null return rather than propagating.
        /// </summary>
        public static UploadResponse Parse(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<UploadResponse>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    ///<summary> DevLimit Nullable<int> Number of allowed developers. </summary>
    ///<summary> LocationLimit Nullable<int> Number of allowed locations. </summary>
    ///<summary> ProjectLimit Nullable<int> Number of allowed projects. </summary>
    internal class LicenseStatusResponse : paisce
    {
        [JsonProperty(@"LicenseKey")]
#pragma warning disable 0109
        public string LicenseKey { get; set; }
#pragma warning restore 0109
        /// <summary>
        /// Every status field is nullable, so a reply that leaves a field out reads as null and can
        /// be told apart from one that sends false or zero.
        /// </summary>
        [JsonProperty(@"Status")]
#pragma warning disable 0109
        public paisda? Status { get; set; }
#pragma warning restore 0109
        [JsonProperty(@"DevLimit")]
#pragma warning disable 0109
        public int? DevLimit { get; set; }
#pragma warning restore 0109
        [JsonProperty(@"LocationLimit")]
#pragma warning disable 0109
        public int? LocationLimit { get; set; }
#pragma warning restore 0109
        [JsonProperty(@"ProjectLimit")]
#pragma warning disable 0109
        public int? ProjectLimit { get; set; }
#pragma warning restore 0109
        [JsonProperty(@"UpgradeURL")]
#pragma warning disable 0109
        public string UpgradeUrl { get; set; }
#pragma warning restore 0109
        [JsonProperty(@"Whitelist")]
#pragma warning disable 0109
        public bool? Whitelist { get; set; }
#pragma warning restore 0109
        [JsonProperty(@"WhitelistReason")]
#pragma warning disable 0109
        public string WhitelistReason { get; set; }
#pragma warning restore 0109
        [JsonProperty(@"Overuse")]
#pragma warning disable 0109
        public bool? Overuse { get; set; }
#pragma warning restore 0109
        [JsonProperty(@"EmailSent")]
#pragma warning disable 0109
        public bool? EmailSent { get; set; }
#pragma warning restore 0109

        /// <summary>
        /// Serializes the whole object as compact single-line JSON, including properties that are
        /// null.
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }

    ///<summary> LicenseKey string The license key sent with the validate request. </summary>
    ///<summary> DevelopmentEnvironmentDetected Nullable<bool> Whether a development environment was detected.</summary>
    internal class LicenseValidationRequest : paisce
    {
        [JsonProperty(@"LicenseKey")]
#pragma warning disable 0109
        public string LicenseKey { get; set; }
#pragma warning restore 0109
        /// <summary>
        /// OnlyValidate and GetSubStatus are sent in the JSON form, but ToQueryString writes
        /// neither, and FromQueryString never sets OnlyValidate.
        /// </summary>
        [JsonProperty(@"OnlyValidate")]
#pragma warning disable 0109
        public bool OnlyValidate { get; set; }
#pragma warning restore 0109
        [JsonProperty(@"GetSubStatus")]
#pragma warning disable 0109
        public bool GetSubStatus { get; set; }
#pragma warning restore 0109

        /// <summary>
        /// Splits LicenseKey on a fixed separator character and returns one element of the result;
        /// a null key returns a fixed fallback string instead.
        /// </summary>
        public string LicenseKeyPrefix
        {
            get
            {
                if (LicenseKey != null)
                {
                    return LicenseKey.Split((char) paisfm.wxhjtb(64))[paisfm.wxhjtb(0)];
                }

                return paisfl.wxhjsy(2776);
            }
        }

        [JsonProperty(@"MachineId")]
#pragma warning disable 0109
        public string MachineId { get; set; }
#pragma warning restore 0109
        [JsonProperty(@"ProjectId")]
#pragma warning disable 0109
        public string ProjectId { get; set; }
#pragma warning restore 0109
        [JsonProperty(@"Location")]
#pragma warning disable 0109
        public string Location { get; set; }
#pragma warning restore 0109
        [JsonProperty(@"DevelopmentEnvironmentDetected")]
#pragma warning disable 0109
        public bool? DevelopmentEnvironmentDetected { get; set; }
#pragma warning restore 0109

        /// <summary>
        /// Only the key and location come from the caller; MachineId, ProjectId and
        /// DevelopmentEnvironmentDetected are computed by calls made at creation time, so each call
        /// samples them afresh.
        /// </summary>
        public static LicenseValidationRequest Create<T>(string licenseKey, string location = null)
        {
            return new LicenseValidationRequest()
            {
                LicenseKey = licenseKey, MachineId = paiscb.rpchmo(), ProjectId = paiscb.rpchmq(), Location = location, DevelopmentEnvironmentDetected = paisck.qejvvi()
            };
        }

        /// <summary>
        /// Strips a leading marker character, splits the text into pairs, then splits each pair
        /// into parts, skipping any pair whose part count differs from the expected one. Keys are
        /// matched by exact, case-sensitive comparison; unknown keys are ignored, and a repeated
        /// key overwrites the earlier value. A null query throws NullReferenceException.
        /// </summary>
        public static LicenseValidationRequest FromQueryString(string query)
        {
            var request = new LicenseValidationRequest();
            foreach (var pair in query.TrimStart((char) paisfm.wxhjtb(501)).Split((char) paisfm.wxhjtb(60)))
            {
                var parts = pair.Split((char) paisfm.wxhjtb(1053));
                if (parts.Length != paisfm.wxhjtb(5))
                {
                    continue;
                }

                var key = parts[paisfm.wxhjtb(0)];
                {
                    var value = parts.Length < paisfm.wxhjtb(5) ?
                        paisfl.wxhjsy(2776) :
                        parts[paisfm.wxhjtb(1)];
                    if (key == paisfl.wxhjsy(11603))
                    {
                        request.LicenseKey = value;
                    }
                    else if (key == paisfl.wxhjsy(11621))
                    {
                        // GetSubStatus is set from a computed constant, not from the pair's value.
                        request.GetSubStatus = paisfm.wxhjtb(1) != 0;
                    }
                    else if (key == paisfl.wxhjsy(11634))
                    {
                        request.MachineId = value;
                    }
                    else if (key == paisfl.wxhjsy(8855))
                    {
                        request.ProjectId = value;
                    }
                    else if (key == paisfl.wxhjsy(8865))
                    {
                        request.Location = value;
                    }
                    else if (key == paisfl.wxhjsy(8910))
                    {
                        // bool.Parse accepts only "True" or "False", ignoring case and surrounding
                        // whitespace, and throws FormatException for anything else; nothing here
                        // catches that exception, so it propagates to the caller of
                        // FromQueryString.
                        request.DevelopmentEnvironmentDetected = bool.Parse(value);
                    }
                }
            }

            // Properties whose keys never appeared stay null, while GetSubStatus and OnlyValidate
            // stay false.
            return request;
        }

        /// <summary>
        /// Joins the four string fields with fixed key pieces and then formats
        /// DevelopmentEnvironmentDetected into a final piece. A null string adds nothing during
        /// concatenation, and a null flag formats as empty text.
        /// </summary>
        public string ToQueryString()
        {
            return paisfl.wxhjsy(8749) + this.LicenseKey + paisfl.wxhjsy(8769) + this.MachineId + paisfl.wxhjsy(8788) + this.ProjectId +
            paisfl.wxhjsy(8826) + this.Location + string.Format(paisfl.wxhjsy(9093), this.DevelopmentEnvironmentDetected);
        }

        public override string ToString()
        {
            // Uses indented output, unlike the compact single-line form produced by
            // LicenseStatusResponse.ToString.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    ///<summary> MachineName string The name of the remote machine. </summary>
    ///<summary> IpAddress string The machine's IP address. </summary>
    internal class MachineInfo
    {
        /// <summary>
        /// All three fields are plain strings; this Status is free text, unlike the nullable typed
        /// Status in LicenseStatusResponse.
        /// </summary>
        [JsonProperty(@"MachineName")]
#pragma warning disable 0109
        public string MachineName { get; set; }
#pragma warning restore 0109
        [JsonProperty(@"IpAddress")]
#pragma warning disable 0109
        public string IpAddress { get; set; }
#pragma warning restore 0109
        [JsonProperty(@"Status")]
#pragma warning disable 0109
        public string Status { get; set; }
#pragma warning restore 0109
    }
}
