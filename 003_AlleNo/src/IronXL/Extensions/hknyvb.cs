namespace IronXL.Extensions
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Xml;

    /// <summary>
    /// Holds an RSA key and reads and writes it in several formats.
    /// </summary>
    internal sealed class hknyvb : hknywc, hknzat, hknywd, hknyva, hknywb
    {
        /// <summary>Defines the key size that has been set for the current object.</summary>
        private int keySize;
        /// <summary>A parameter object used to get and set the current RSA key information.</summary>
        private hknyvb.utycsi keyInfo;
        /// <summary>Determines if the provider automatically generates a key.</summary>
        private bool autoGenerate;

        public bool yvwsha
        {
            get
            {
                return hkocwy.eudxrm(0) != 0;
            }
        }

        /// <summary>Gets and sets the key size.</summary>
        public int yvwshb
        {
            get
            {
                return this.keySize;
            }

            set
            {
                if (value < hkocwy.eudxrm(1))
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                this.keySize = value;
            }
        }

        /// <summary>Gets and sets a value indicating whether the current RSA key provider auto-generates a key.</summary>
        public bool yvwsgz
        {
            get
            {
                return this.autoGenerate;
            }

            set
            {
                this.autoGenerate = value;
            }
        }

        /// <summary>Determines if the public RSA key has been set.</summary>
        public bool yvwshc
        {
            get
            {
                if ((this.keyInfo != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) != 0)
                {
                    return this.keyInfo.nynqtu != null;
                }
                return hkocwy.eudxrm(1) != 0;
            }
        }

        /// <summary>Determines if the private RSA key has been set.</summary>
        public bool yvwshd
        {
            get
            {
                if ((this.keyInfo != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) != 0)
                {
                    return this.keyInfo.nynqtv != null;
                }
                return hkocwy.eudxrm(1) != 0;
            }
        }

        /// <summary>
        /// Gets or sets the encoded RSA key of the current object.
        /// </summary>
        /// <exception cref="ArgumentNullException">The specified value is null.</exception>
        /// <exception cref="ArgumentException">The specified key is not valid.</exception>
        public byte[] wxvxuq
        {
            get
            {
                return this.GetPreferredKeyBlob();
            }

            set
            {
                if ((value != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
                {
                    throw new ArgumentNullException("PrivateKeyBlob");
                }
                try
                {
                    this.ImportKeyBlob(value);
                }
                catch (Exception)
                {
                    throw new ArgumentException(
                        hknzkg.nwhvvs(hkocxb.eudxrw("", 58488), hkocwy.eudxrm(379)));
                }
            }
        }

        /// <summary>Gets or sets the RSA key as an RSA provider.</summary>
        public RSA wxvxur
        {
            get
            {
                return this.ttqnpb();
            }

            set
            {
                if ((value != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
                {
                    throw new ArgumentNullException(
                        hknzkg.nwhvvs(hkocxb.eudxrw("", 60924), hkocwy.eudxrm(380)));
                }
                this.ttqnpa(value);
            }
        }

        /// <summary>
        /// Returns a new instance of the hknyvb class from a base-64 encoded key.
        /// </summary>
        /// <param name="encodedKey">A base-64 encoded RSA key.</param>
        /// <returns>A new instance holding the key.</returns>
        public static hknyvb ttqnon(string encodedKey)
        {
            hknyvb vb = new hknyvb();
            vb.ttqnoz(encodedKey);
            return vb;
        }

        /// <summary>
        /// Returns a new instance of the hknyvb class holding the public key read from the specified data.
        /// </summary>
        /// <param name="data">An array that includes the public key information.</param>
        /// <returns>A new instance holding the public key.</returns>
        /// <exception cref="ArgumentNullException">The value of the data parameter is null.</exception>
        public static hknyvb ttqnoo(byte[] data)
        {
            if ((data != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                throw new ArgumentNullException("data");
            }
            hknyzk zk = new hknyzk(data);
            hknyvb.utycsi a = new hknyvb.utycsi(new hknzfb(
                hkocwy.eudxrm(1) != 0,
                new hknzbr(
                hkocwy.eudxrm(0),
                zk.nhtafx),
                new hknzbr(
                hkocwy.eudxrm(0),
                zk.nhtafy)));
            return new hknyvb(a);
        }

        /// <summary>
        /// Returns a new instance of <see cref="hknyvb" /> based on the PKCS#1 PEM key encoded information.
        /// </summary>
        /// <param name="pemData">A byte array that contains the PKCS#1 PEM key information.</param>
        /// <param name="password">The password to decrypt the specified encrypted data.</param>
        public static hknyvb ttqnop(byte[] pemData, string password = null)
        {
            if ((pemData != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                throw new ArgumentNullException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 62228), hkocwy.eudxrm(382)));
            }
            return new hknyvb(hknyzl.yutcov(
                pemData,
                password).yutcoz());
        }

        /// <summary>Initializes a new instance of the hknyvb class.</summary>
        /// <param name="rsa">The RSA provider whose key is taken over.</param>
        public hknyvb(RSA rsa)
        {
            this.ttqnpa(rsa);
        }

        /// <summary>Initializes a new instance of the hknyvb class.</summary>
        /// <param name="rsa">The RSA provider whose key is taken over.</param>
        /// <param name="autoGenerateKey">Determines if a new key should be auto-generated.</param>
        public hknyvb(RSA rsa, bool autoGenerateKey)
        {
            this.ttqnpa(rsa);
            this.yvwsgz = autoGenerateKey;
        }

        /// <summary>Initializes a new instance of the hknyvb class.</summary>
        /// <param name="size">The key size that should be used for the new key.</param>
        public hknyvb(int size)
        {
            if (size < hkocwy.eudxrm(1))
            {
                throw new ArgumentOutOfRangeException("keySize");
            }
            this.keySize = size;
            this.yvwsgz = hkocwy.eudxrm(0) != 0;
        }

        /// <summary>Initializes a new instance of the hknyvb class.</summary>
        public hknyvb()
            : this(hkocwy.eudxrm(138))
        {
        }

        /// <summary>Initializes a new instance of the hknyvb class.</summary>
        /// <param name="parameters">The parameter object containing the RSA key.</param>
        internal hknyvb(hknyvb.utycsi parameters)
        {
            if ((parameters != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                throw new ArgumentNullException("parameters");
            }
            this.keyInfo = parameters;
            this.keySize = parameters.hrccyk();
        }

        public string yvwshe
        {
            get
            {
                return hknzkg.nwhvvs(hkocxb.eudxrw("", 58776), hkocwy.eudxrm(385));
            }
        }

        /// <summary>Generates a new RSA key pair of the current key size.</summary>
        public void ttqnoq()
        {
            hknzfm generator = new hknzfm();
            hknzfa generationParameters = new hknzfa(
                hknzbr.toqdry(hkocwy.eudxrm(4)),
                new hknzdt(),
                this.keySize,
                hkocwy.eudxrm(81));
            generator.rcdyas(generationParameters);
            this.keyInfo = new hknyvb.utycsi(generator.rcdyat());
        }

        /// <summary>Signs the input with the private RSA key.</summary>
        /// <param name="input">The data to sign.</param>
        /// <returns>The signature of the input.</returns>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="input" /> is null.</exception>
        /// <exception cref="InvalidOperationException">Thrown when no private key has been set.</exception>
        public byte[] yajcoq(byte[] input)
        {
            if ((input != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                throw new ArgumentNullException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 62246), hkocwy.eudxrm(386)));
            }
            if ((this.keyInfo == null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) != 0
                || (this.keyInfo.nynqtv != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                throw new InvalidOperationException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 60400), hkocwy.eudxrm(387)));
            }
            hknzet b = new hknzet(new hknzfw());
            b.mxllvv(hkocwy.eudxrm(0) != 0, this.keyInfo.nynqtv);
            b.mxllvx(input, hkocwy.eudxrm(1), input.Length);
            return b.mxllvy();
        }

        /// <summary>Verifies the signature of the input with the public RSA key.</summary>
        /// <param name="input">The raw binary input to verify.</param>
        /// <param name="signature">The signature value for the specified input.</param>
        /// <returns>True if the signature is valid else false.</returns>
        /// <exception cref="ArgumentNullException">
        /// Thrown when either <paramref name="input" /> or <paramref name="signature" /> are null.
        /// </exception>
        /// <exception cref="InvalidOperationException">Thrown when no public key has been set.</exception>
        public bool yajcor(byte[] input, byte[] signature)
        {
            if ((input != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                throw new ArgumentNullException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 58167), hkocwy.eudxrm(388)));
            }
            if ((signature != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                throw new ArgumentNullException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 59540), hkocwy.eudxrm(389)));
            }
            if ((this.keyInfo == null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) != 0
                || (this.keyInfo.nynqtu != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                throw new InvalidOperationException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 62027), hkocwy.eudxrm(390)));
            }
            hknzet bb = new hknzet(new hknzfw());
            bb.mxllvv(hkocwy.eudxrm(1) != 0, this.keyInfo.nynqtu);
            bb.mxllvx(input, hkocwy.eudxrm(1), input.Length);
            return bb.mxllvz(signature);
        }

        /// <summary>Reads the key information from an XML reader or a binary reader.</summary>
        /// <param name="source">Reader containing serialized key information.</param>
        void hknzat.yajcos(object source)
        {
            XmlReader a = source as XmlReader;
            if ((a != null ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
            {
                this.ReadXml((XmlReader)source);
                return;
            }
            if ((source is BinaryReader ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
            {
                this.ReadBinary((BinaryReader)source);
            }
        }

        /// <summary>Reads the public key information from a binary stream.</summary>
        /// <param name="reader">Binary reader containing serialized key information.</param>
        private void ReadBinary(BinaryReader reader)
        {
            int length = reader.ReadInt32();
            if (length > hkocwy.eudxrm(1))
            {
                byte[] blob = reader.ReadBytes(length);
                this.ImportPublicKey(blob);
            }
        }

        /// <summary>Reads the public key information from an XMLReader.</summary>
        /// <param name="reader">XMLReader with access to the serialized key information.</param>
        private void ReadXml(XmlReader reader)
        {
            byte[] blob = null;
            while ((reader.Read() ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) != 0)
            {
                if ((int)reader.NodeType != hkocwy.eudxrm(0))
                {
                    continue;
                }
                bool isKeyElement = reader.Name == hknzkg.nwhvvs(hkocxb.eudxrw("", 58028), hkocwy.eudxrm(391));
                if ((isKeyElement ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) != 0)
                {
                    continue;
                }
                blob = Convert.FromBase64String(reader.ReadElementContentAsString());
                this.ImportPublicKey(blob);
            }
        }

        /// <summary>Writes the key information to an XML writer or a binary writer.</summary>
        /// <param name="target">Writer where the key information is written.</param>
        void hknzat.yajcot(object target)
        {
            var a = target as XmlWriter;
            if ((a != null ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
            {
                this.WriteXml((XmlWriter)target);
                return;
            }
            if ((target is BinaryWriter ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
            {
                this.WriteBinary((BinaryWriter)target);
            }
        }

        /// <summary>Writes the public key information to a binary stream.</summary>
        /// <param name="writer">Binary writer where the key information is written.</param>
        private void WriteBinary(BinaryWriter writer)
        {
            if ((this.yvwsgz ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) != 0)
            {
                writer.Write(hkocwy.eudxrm(1));
                return;
            }
            byte[] a = this.GetKeyBlob(hkocwy.eudxrm(0) != 0);
            writer.Write(a.Length);
            writer.Write(a);
        }

        /// <summary>Writes the public key information to an XMLWriter.</summary>
        /// <param name="writer">XMLWriter where the key information is written.</param>
        private void WriteXml(XmlWriter writer)
        {
            if ((this.yvwsgz ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) != 0)
            {
                return;
            }
            byte[] a = this.GetKeyBlob(hkocwy.eudxrm(0) != 0);
            writer.WriteElementString(
                hknzkg.nwhvvs(hkocxb.eudxrw("", 61146), hkocwy.eudxrm(392)),
                Convert.ToBase64String(a));
        }

        /// <summary>Writes the current RSA key in PEM format to a file.</summary>
        /// <param name="fileName">The output file name to write to.</param>
        /// <param name="publicOnly">Determines if only the public key should be saved.</param>
        public void ttqnov(string fileName, bool publicOnly)
        {
            if ((fileName != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                throw new ArgumentNullException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 62651), hkocwy.eudxrm(393)));
            }
            if ((fileName.Length != 0 ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                throw new ArgumentException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 61402), hkocwy.eudxrm(394)));
            }
            using (StreamWriter aa = new StreamWriter(fileName))
            {
                this.WritePem(aa, publicOnly);
            }
        }

        /// <summary>Writes the current RSA key in PEM format to a stream.</summary>
        /// <param name="stream">The output stream to write to.</param>
        /// <param name="publicOnly">Determines if only the public key should be saved.</param>
        public void yajcou(Stream stream, bool publicOnly)
        {
            if ((stream != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                throw new ArgumentNullException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 61858), hkocwy.eudxrm(395)));
            }
            using (StreamWriter a = new StreamWriter(stream))
            {
                this.WritePem(a, publicOnly);
            }
        }

        /// <summary>Writes the current RSA key in PEM format.</summary>
        /// <param name="writer">The text writer to write to.</param>
        /// <param name="publicOnly">Determines if only the public key should be saved.</param>
        private void WritePem(TextWriter writer, bool publicOnly)
        {
            hknzdd a = new hknzdd(writer);
            if ((publicOnly ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
            {
                a.mgwxjc(new hknywk(this.keyInfo.nynqtu));
                return;
            }
            a.mgwxjc(new hknywk(this.keyInfo.nynqtv));
        }

        /// <summary>Returns a new hknyvc instance for the current key.</summary>
        public hknyvc ttqnox()
        {
            return new hknyvc(this.ttqnpb());
        }

        /// <summary>Serializes the current RSA key to a base64 encoded string.</summary>
        /// <param name="publicOnly">Determines if only the public key should be saved.</param>
        public string ttqnoy(bool publicOnly)
        {
            return Convert.ToBase64String(this.GetKeyBlob(
                publicOnly));
        }

        /// <summary>
        /// Sets the key from a base-64 encoded string. The key size is also adjusted to match this value.
        /// </summary>
        /// <param name="encodedKey">A base 64 encoded string containing the new RSA key value.</param>
        public void ttqnoz(string encodedKey)
        {
            if ((encodedKey != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                throw new ArgumentNullException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 59100), hkocwy.eudxrm(396)));
            }
            try
            {
                var aa = Convert.FromBase64String(encodedKey);
                this.ImportKeyBlob(aa);
            }
            catch (Exception)
            {
                throw new InvalidOperationException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 61034), hkocwy.eudxrm(397)));
            }
        }

        /// <summary>Imports the RSA key information from the RSA provider.</summary>
        /// <param name="rsa">The RSA key provider containing the new key value.</param>
        public void ttqnpa(RSA rsa)
        {
            if ((rsa != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                throw new ArgumentNullException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 59823), hkocwy.eudxrm(398)));
            }
            try
            {
                this.keyInfo = new hknyvb.utycsi(hknzdp.nwcelu(rsa));
            }
            catch (CryptographicException)
            {
                this.keyInfo = new hknyvb.utycsi(hknzdp.nwcelw(rsa));
            }
            this.keySize = rsa.KeySize;
        }

        /// <summary>Returns an RSA provider from the RSA key information.</summary>
        /// <returns>An RSA provider with the required key set.</returns>
        public RSA ttqnpb()
        {
            this.EnsureKeySet();
            if ((this.keyInfo.nynqtv != null ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
            {
                return hknzdp.nwcelz(this.keyInfo.nynqtv);
            }
            return hknzdp.nwcely(this.keyInfo.nynqtu);
        }

        /// <summary>
        /// Returns an instance initialized with the specified key in PKCS#1 PEM format.
        /// </summary>
        /// <param name="pem">A PKCS#1 PEM key.</param>
        /// <param name="password">The password to decrypt the key, if it is encrypted.</param>
        public static hknyvb ttqnpc(string pem, string password = null)
        {
            if ((pem != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                throw new ArgumentNullException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 59346), hkocwy.eudxrm(399)));
            }
            return new hknyvb(hknyzl.yutcou(
                pem,
                password).yutcoz());
        }

        /// <summary>
        /// Returns an instance initialized with the specified key in PKCS#8 PEM format, or null if it cannot be read.
        /// </summary>
        /// <param name="pem">A PKCS#8 PEM key.</param>
        public static hknyvb ttqnpd(string pem)
        {
            if ((pem != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                throw new ArgumentNullException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 57349), hkocwy.eudxrm(400)));
            }
            var aa = hknyzl.yutcot(
                pem,
                null,
                null);
            if ((aa != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                return null;
            }
            return new hknyvb(aa.yutcoz());
        }

        /// <summary>Imports an encoded private key, or a public key if the data holds no private key.</summary>
        /// <param name="blob">The encoded key.</param>
        private void ImportKeyBlob(byte[] blob)
        {
            try
            {
                this.ImportPrivateKey(blob);
            }
            catch (Exception)
            {
                this.ImportPublicKey(blob);
            }
        }

        /// <summary>Imports an encoded public key.</summary>
        /// <param name="blob">The encoded public key.</param>
        private void ImportPublicKey(byte[] blob)
        {
            hknzfb a = (hknzfb)hknzdr.jqkrog(blob);
            this.keyInfo = new hknyvb.utycsi(a);
            this.keySize = this.keyInfo.hrccyk();
        }

        /// <summary>Imports an encoded private key.</summary>
        /// <param name="blob">The encoded private key.</param>
        private void ImportPrivateKey(byte[] blob)
        {
            hknzgl a = (hknzgl)hknzgg.prnuav(blob);
            if (a.sxwbbz != hkocwy.eudxrm(29))
            {
                throw new InvalidOperationException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 60824), hkocwy.eudxrm(401)));
            }
            hknzjw b = new hknzjw(a);
            hknzdu c = new hknzfb(hkocwy.eudxrm(1) != 0, b.mfdjdi, b.mfdjdj);
            hknzdu d = new hknzfc(
                b.mfdjdi,
                b.mfdjdj,
                b.mfdjdk,
                b.mfdjdl,
                b.mfdjdm,
                b.mfdjdn,
                b.mfdjdo,
                b.mfdjdp);
            this.keyInfo = new hknyvb.utycsi(new hknzdv(c, d));
            this.keySize = this.keyInfo.hrccyk();
        }

        /// <summary>Ensures that at least a public key has been set.</summary>
        private void EnsureKeySet()
        {
            if ((this.keyInfo != null ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) != 0
                || (this.keyInfo.nynqtu != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                throw new InvalidOperationException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 63736), hkocwy.eudxrm(403)));
            }
        }

        /// <summary>Gets the encoded public or private RSA key.</summary>
        /// <param name="publicOnly">Determines if the public key is required.</param>
        /// <returns>A byte array holding the encoded key.</returns>
        private byte[] GetKeyBlob(bool publicOnly)
        {
            this.EnsureKeySet();
            if ((publicOnly ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
            {
                return hknzcq.ealfxz(this.keyInfo.nynqtu).ssnhpn();
            }
            if ((this.keyInfo.nynqtv != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                throw new InvalidOperationException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 57839), hkocwy.eudxrm(404)));
            }
            return hknzdk.muulng(this.keyInfo.nynqtv).qiqwrn.ssnhpl();
        }

        /// <summary>Gets the encoded private key if one is set, otherwise the encoded public key.</summary>
        /// <returns>A byte array holding the encoded key.</returns>
        private byte[] GetPreferredKeyBlob()
        {
            this.EnsureKeySet();
            if ((this.keyInfo.nynqtv != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                return hknzcq.ealfxz(this.keyInfo.nynqtu).ssnhpn();
            }
            return hknzdk.muulng(this.keyInfo.nynqtv).qiqwrn.ssnhpl();
        }

        internal sealed class utycsi
        {
            public hknzfb nynqtu;
            public hknzfc nynqtv;

            public utycsi(hknzdv keyPair)
            {
                this.nynqtu = (hknzfb)keyPair.gymmjz;
                this.nynqtv = (hknzfc)keyPair.gymmka;
            }

            public utycsi(hknzfc privateKey)
            {
                this.nynqtu = new hknzfb(
                    hkocwy.eudxrm(1) != 0,
                    privateKey.jkvorp,
                    privateKey.envghm);
                this.nynqtv = privateKey;
            }

            public utycsi(hknzfb publicKey)
            {
                this.nynqtu = publicKey;
            }

            public int hrccyk()
            {
                hknzbr modulus = null;
                if ((this.nynqtv != null ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
                {
                    modulus = this.nynqtv.jkvorp;
                }
                else if ((this.nynqtu != null ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
                {
                    modulus = this.nynqtu.jkvorp;
                }
                return modulus.onrmwl;
            }
        }
    }
}
