/*
 * Reply to a license validation request, read from JSON by Parse and turned into readable text by
 * GetErrorMessage. GetErrorMessage writes a line based on the subscription flag, and when the
 * subscription is inactive it uses AppendKeyStatus and AppendKeyDataDetails to add key status and
 * KeyData details. If no flag is set, it falls back to the indented JSON from ToString.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Text;

namespace AlleNo.Extensions
{
    internal partial class LicenseValidationResponse
    {
        /// <summary>
        /// Mirrors SubscriptionIsActive and is serialized under its own name; because it has no
        /// setter, incoming JSON never fills it.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("SubStatus")]
        public bool? SubStatus => SubscriptionIsActive;

        [Newtonsoft.Json.JsonPropertyAttribute("SubscriptionIsActive")]
        public bool? SubscriptionIsActive { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("Message")]
        public string Message { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("KeyIsValid")]
        public bool? KeyIsValid { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("KeyData")]
        public ffeuna KeyData { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("KeyIsBlocked")]
        public bool KeyIsBlocked { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("KeyIsOverused")]
        public bool KeyIsOverused { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("KeyOveruseData")]
        public ffeunb KeyOveruseData { get; set; }

        public static LicenseValidationResponse Parse(string json)
        {
            // Only JsonException is caught, logged and turned into null; other exceptions, such as
            // the one for a null argument, propagate to the caller.
            try
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<LicenseValidationResponse>(json);
            }
            catch (Newtonsoft.Json.JsonException jex)
            {
                IronSoftware.Logger.Log($"Deserialization Error: {jex.Message}");
                return null;
            }
        }

        public override string ToString()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        ///     Prints Error Message to Exception
        /// </summary>
        /// <returns>Exception string message</returns>
        public string GetErrorMessage()
        {
            // check for sub status
            var builder = new StringBuilder();
            // SubStatus always equals SubscriptionIsActive, so this block and the next run
            // together. False appends the warning, the key status, the KeyData details and "Sub
            // Status Valid: No". True appends the good-standing text and "Sub Status Valid: Yes",
            // then calls kynbsi.
            if (SubscriptionIsActive.HasValue)
            {
                builder.Append(SubscriptionIsActive.Value
                                ? "Excellent, your subscription is in good standing."
                                : "Uh-oh, your subscription status is not in good standing!");
                if (!SubscriptionIsActive.Value)
                {
                    AppendKeyStatus(builder);
                    AppendKeyDataDetails(builder);
                }
            }

            if (SubStatus.HasValue)
            {
                builder.AppendLine($"Sub Status Valid: {(SubStatus.Value ? "Yes" : "No")}");
                if (SubStatus.Value)
                {
                    kynbsi(builder);
                }
            }

            // When SubscriptionIsActive is null nothing has been appended, so the whole response
            // is returned as indented JSON instead.
            return builder.Length > 0
                       ? builder.ToString()
                       : ToString();
        }

        private void AppendKeyStatus(StringBuilder builder)
        {
            // With KeyData present, the overuse line reads No whenever xrfajs is true and
            // otherwise follows KeyIsBlocked; for example, xrfajs false with KeyIsBlocked true
            // gives "Subscription Status: Unknown" and then "IsOverusedString: Yes".
            if (KeyData != null)
            {
                builder.Append("Subscription Status: " + (KeyData.xrfajs ? "Active" : "Unknown") + "\r\n"
                                    + "IsOverusedString: " + (KeyData.xrfajs
                                                                  ? "No"
                                                                  : KeyIsBlocked
                                                                          ? "Yes"
                                                                          : "No"));

                builder.Append(KeyIsBlocked ? "\r\n" : "\r\n");
            }
            else
            {
                // Without KeyData, the overuse line depends on KeyIsBlocked alone.
                builder.Append(KeyIsBlocked ? "Key Overused: Yes\r\n" : "Key Overused: No\r\n");
            }

            if (KeyIsBlocked)
            {
                kynbsi(builder);
            }
        }

        private void AppendKeyDataDetails(StringBuilder builder, bool includeDetails = false)
        {
            // includeDetails defaults to false and is passed on to KeyData's ellgjh; when KeyData
            // is null, only an empty line follows the heading.
            builder.AppendLine();
            builder.AppendLine("KeyData response details:");
            builder.AppendLine(KeyData?.ellgjh(includeDetails));
        }
    }
}
