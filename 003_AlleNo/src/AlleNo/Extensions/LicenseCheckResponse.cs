using Newtonsoft.Json;
using IronSoftware;
using System;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Reply to a license check. Its flags are nullable, so "not reported" stays distinct from
    /// false.
    /// </summary>
    internal class LicenseCheckResponse
    {
        /// <summary>
        /// This has no setter, so a SubStatus field in incoming JSON is not read. On output it
        /// repeats SubscriptionIsActive.
        /// </summary>
        [JsonProperty("SubStatus")]
        public bool? SubStatus => SubscriptionIsActive;
        [JsonProperty("SubscriptionIsActive")]
        public bool? SubscriptionIsActive { get; set; }
        [JsonProperty("Message")]
        public string Message { get; set; }
        [JsonProperty("ErrorCode")]
        public string ErrorCode { get; set; }
        [JsonProperty("KeyIsValid")]
        public bool? KeyIsValid { get; set; }
        [JsonProperty("KeyData")]
        public LicenseKeyData KeyData { get; set; }
        [JsonProperty("KeyIsBlocked")]
        public bool KeyIsBlocked { get; set; }
        [JsonProperty("KeyIsOverused")]
        public bool KeyIsOverused { get; set; }
        [JsonProperty("KeyOveruseData")]
        public LicenseOveruseData KeyOveruseData { get; set; }

        public static LicenseCheckResponse Parse(string json)
        {
            try
            {
                var response = JsonConvert.DeserializeObject<LicenseCheckResponse>(json);
                return response;
            }
            catch (JsonException ex)
            {
                // Only JSON errors are caught and logged; other exceptions reach the caller.
                // Callers must handle a null result.
                Logger.Log(LicenseText.Get(7661) + ex.Message + LicenseText.Get(7761), ConsoleColor.Cyan);
                return null!;
            }
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// The key section appears only when KeyIsValid is reported, and details only for a valid
        /// key. The subscription section appears only when reported, with the server message added
        /// when inactive.
        /// </summary>
        public string GetSummary()
        {
            var builder = new StringBuilder();

            if (this.KeyIsValid.HasValue)
            {
                builder.Append(this.KeyIsValid.Value ? LicenseText.Get(7754) : LicenseText.Get(7775));

                if (this.KeyIsValid.Value)
                {
                    AppendKeyStatus(builder);
                    AppendKeyDetails(builder);
                }
            }

            if (this.SubscriptionIsActive.HasValue)
            {
                builder.AppendLine(LicenseText.Get(7803) + (this.SubscriptionIsActive.Value ? "" : LicenseText.Get(7828)) + LicenseText.Get(7827));

                if (!this.SubscriptionIsActive.Value)
                {
                    AppendMessage(builder);
                }
            }

            // Nothing was reported, so fall back to the full indented JSON instead of returning an
            // empty summary.
            if (builder.Length <= 0)
            {
                return ToString();
            }

            return builder.ToString();
        }

        private void AppendKeyStatus(StringBuilder builder)
        {
            if (this.KeyData != null)
            {
                builder.Append(LicenseText.Get(7835) + (this.KeyData.IsTrial ? LicenseText.Get(7817) : LicenseText.Get(7811)) + LicenseText.Get(7863) + (this.KeyData.IsTrial ? LicenseText.Get(7871) : this.KeyIsBlocked ? LicenseText.Get(7865) : LicenseText.Get(7871)));
                builder.Append(this.KeyIsBlocked ? LicenseText.Get(7903) : LicenseText.Get(7840));
            }
            else
            {
                builder.Append(this.KeyIsBlocked ? LicenseText.Get(7904) : LicenseText.Get(7880));
            }

            if (this.KeyIsBlocked)
            {
                AppendMessage(builder);
            }
        }

        private void AppendKeyDetails(StringBuilder builder, bool verbose = false)
        {
            builder.AppendLine();
            builder.AppendLine(LicenseText.Get(7943));
            // A null KeyData still writes the line break, leaving an empty details line.
            builder.AppendLine(this.KeyData?.ToDisplayString(verbose));
        }

        private void AppendMessage(StringBuilder builder)
        {
            builder.AppendLine();
            builder.AppendLine(LicenseText.Get(7946) + this.Message + LicenseText.Get(7946));
            builder.AppendLine(LicenseText.Get(7944));
        }
    }
}
