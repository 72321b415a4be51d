using System.Text;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Holds the license, the last error, the commands and the variables of a report extension.
    /// </summary>
    internal sealed class ReportExtensionContext
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportExtensionContext"/> class.
        /// </summary>
        public ReportExtensionContext()
        {
            commands = new Dictionary<pymnpn, pymnpm>();
            eventCommands = new Dictionary<pymnpn, pymnpm>();
            variables = new Dictionary<pymnpn, pymnpm>();
        }

        /// <summary>
        /// Gets or sets the license.
        /// </summary>
        /// <value>
        /// The license.
        /// </value>
        public Babel.Licensing.ILicense License
        {
            get { return license; }
            set { license = value; }
        }

        /// <summary>
        /// Sets the last error.
        /// </summary>
        /// <value>
        /// The last error.
        /// </value>
        public System.Exception LastError
        {
            set { lastError = value; }
        }

        /// <summary>
        /// Gets the commands.
        /// </summary>
        /// <value>
        /// The commands.
        /// </value>
        public System.Collections.Generic.Dictionary<pymnpn, pymnpm> Commands
        {
            get { return commands; }
        }

        /// <summary>
        /// Gets the event commands.
        /// </summary>
        /// <value>
        /// The event commands.
        /// </value>
        public System.Collections.Generic.Dictionary<pymnpn, pymnpm> EventCommands
        {
            get { return eventCommands; }
        }

        /// <summary>
        /// Gets the variables.
        /// </summary>
        /// <value>
        /// The variables.
        /// </value>
        public System.Collections.Generic.Dictionary<pymnpn, pymnpm> Variables
        {
            get { return variables; }
        }

        private Babel.Licensing.ILicense license = null;
        private System.Exception lastError = null;

        private readonly System.Collections.Generic.Dictionary<pymnpn, pymnpm> commands = null;
        private readonly System.Collections.Generic.Dictionary<pymnpn, pymnpm> eventCommands = null;
        private readonly System.Collections.Generic.Dictionary<pymnpn, pymnpm> variables = null;
    }

    /// <summary>
    /// License usage report.
    /// </summary>
    internal sealed class LicenseUsageReport : Babel.Licensing.Report
    {
        /// <summary>
        ///  Initializes a new instance of the <see cref="LicenseUsageReport"/> class.
        /// </summary>
        /// <param name="options"> Options.</param>
        public LicenseUsageReport(Babel.Licensing.LicenseUsageReportOptions options) : base(pymoah.vflain(pymsgz.mckicg(121623), pymsha.mckicj(1593)))
        {
            if (options == null)
            {
                throw new System.ArgumentNullException(pymoah.vflain(pymsgz.mckicg(121812), pymsha.mckicj(402)));
            }

            this.options = options;

            if (!string.IsNullOrEmpty(options.EncryptionKey))
            {
                encryptionProvider = new PassPhraseProvider(options.EncryptionKey);
            }
        }

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        public override string Content
        {
            get
            {
                if (content == null)
                {
                    content = reportObject.ToString();
                }

                return content;
            }
        }

        /// <summary>
        /// Gets the json object.
        /// </summary>
        /// <value>
        /// The json object.
        /// </value>
        internal pymnqf JsonObject
        {
            get { return reportObject; }
        }

        /// <summary>
        /// Builds the report.
        /// </summary>
        public override void Build()
        {
            reportObject = new pymnqf();
            content = null;
            reportObject.jyqdec = options.Formatted;

            pymnqf report = CreateHeader();
            AddProperties();
            AddLicense();
            AddEnvironment();
            AddSystem();

            pymnqd contentTag = new pymnqd(pymoah.vflain(pymsgz.mckicg(121786), pymsha.mckicj(1393)), reportObject);

            if (encryptionProvider != null)
            {
                pymnpq encoder = encryptionProvider.ykitfe();

                if (encoder != null)
                {
                    reportObject.jyqdec = false;
                    contentTag.mavamm = encoder.vcetfc(contentTag.mavamm.ToString());
                }
            }

            report.Add(contentTag);
            reportObject = report;
        }

        /// <summary>
        /// Generates the first content tag.
        /// </summary>
        /// <returns >The content tag.</returns>
        private pymnqf CreateHeader()
        {
            pymnqf header = new pymnqf();
            header.jyqdec = options.Formatted;

            header.fgtwqg(pymoah.vflain(pymsgz.mckicg(121760), pymsha.mckicj(1594)), pymoah.vflain(pymsgz.mckicg(121757), pymsha.mckicj(1595)));
            header.fgtwqg(pymoah.vflain(pymsgz.mckicg(120932), pymsha.mckicj(1596)), Babel.Licensing.Report.FormatVersion);

            System.Nullable<System.DateTime> date = Date;
            header.fgtwqg(pymoah.vflain(pymsgz.mckicg(120906), pymsha.mckicj(1597)), date.HasValue ? date.GetValueOrDefault() : System.DateTime.UtcNow);
            header.fgtwqg(pymoah.vflain(pymsgz.mckicg(120903), pymsha.mckicj(1598)), !string.IsNullOrEmpty(options.EncryptionKey));

            return header;
        }

        /// <summary>
        /// Generates the second content tag.
        /// </summary>
        private void AddProperties()
        {
            try
            {
                JsonObject.fgtwqg(pymoah.vflain(pymsgz.mckicg(120867), pymsha.mckicj(1599)), Properties);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Generates the third content tag.
        /// </summary>
        private void AddLicense()
        {
            try
            {
                new pymnpd(JsonObject, options.License).xpecvy();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Generates the fourth content tag.
        /// </summary>
        private void AddEnvironment()
        {
            try
            {
                new pymnpb(JsonObject, options.Environment).xpecvy();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Generates the fifth content tag.
        /// </summary>
        private void AddSystem()
        {
            try
            {
                new pymnpi(JsonObject, options.System).xpecvy();
            }

            catch
            {
            }
        }

        private Babel.Licensing.LicenseUsageReportOptions options = null;
        private pymnps encryptionProvider = null;
        private pymnqf reportObject = null;
        private string content = null;
    }

    /// <summary>
    /// Provides pass phrase based encoders and decoders.
    /// </summary>
    internal sealed class PassPhraseProvider : pymnps, pymnpt
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PassPhraseProvider"/> class.
        /// </summary>
        /// <param name="passPhrase">
        /// The pass phrase.
        /// </param>
        public PassPhraseProvider(string passPhrase)
        {
            if (passPhrase == null)
            {
                throw new System.ArgumentNullException(pymoah.vflain(pymsgz.mckicg(124738), pymsha.mckicj(1653)));
            }

            this.passPhrase = passPhrase;
        }

        /// <summary>
        /// Generates the serialization object.
        /// </summary>
        /// <returns>
        /// The encoder.
        /// </returns>
        public pymnpq ykitfe()
        {
            if (encoder == null)
            {
                encoder = new PassPhraseEncoder(passPhrase);
            }

            return encoder;
        }

        /// <summary>
        /// Generates the deserialization object.
        /// </summary>
        /// <returns>
        /// The decoder.
        /// </returns>
        public pymnpr gppwuz()
        {
            if (decoder == null)
            {
                decoder = new PassPhraseDecoder(passPhrase);
            }

            return decoder;
        }

        private string passPhrase;
        private pymnpq encoder;
        private pymnpr decoder;

        /// <summary>
        /// Class PassPhraseEncoder.
        /// </summary>
        private sealed class PassPhraseEncoder : pymnpq
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="PassPhraseEncoder" /> class.
            /// </summary>
            public PassPhraseEncoder(string passPhrase)
            {
                this.passPhrase = passPhrase;
            }

            /// <summary>
            /// Encodes the data.
            /// </summary>
            /// <param name="data">The data.</param>
            public string vcetfc(string data)
            {
                if (string.IsNullOrEmpty(data))
                {
                    return string.Empty;
                }

                if (string.IsNullOrEmpty(passPhrase))
                {
                    return data;
                }

                byte[] compressed = pymnnn.enmbfp(Encoding.UTF8.GetBytes(data));
                pymnqr cipher = new pymnqr();
                pymnqn keyBuilder = new pymnqn(pymsha.mckicj(1));

                keyBuilder.eulyxc(Encoding.UTF8.GetBytes(passPhrase), pymsha.mckicj(1), passPhrase.Length);

                byte[] encrypted = cipher.coglve(compressed, keyBuilder.rxhkbj);

                Babel.Licensing.Base32Encoding base32 = new Babel.Licensing.Base32Encoding();
                return base32.Encode(encrypted);
            }

            private string passPhrase;
        }

        /// <summary>
        /// Class PassPhraseDecoder.
        /// </summary>
        private sealed class PassPhraseDecoder : pymnpr
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="PassPhraseDecoder"/> class.
            /// </summary>
            public PassPhraseDecoder(string passPhrase)
            {
                this.passPhrase = passPhrase;
            }

            /// <summary>
            /// Decodes the data.
            /// </summary>
            /// <param name="data">The data.</param>
            public string xanwcg(string data)
            {
                if (string.IsNullOrEmpty(data))
                {
                    return string.Empty;
                }

                Babel.Licensing.Base32Encoding base32 = new Babel.Licensing.Base32Encoding();

                byte[] encrypted = base32.Decode(data);
                pymnqr cipher = new pymnqr();
                pymnqn keyBuilder = new pymnqn(pymsha.mckicj(1));

                keyBuilder.eulyxc(Encoding.UTF8.GetBytes(passPhrase), pymsha.mckicj(1), passPhrase.Length);

                byte[] decompressed = pymnnn.enmbfq(cipher.coglvh(encrypted, keyBuilder.rxhkbj));

                return Encoding.UTF8.GetString(decompressed);
            }

            private string passPhrase;
        }
    }
}
