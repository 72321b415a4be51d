/*
 * Holds a pair of key texts, a verify key (yvwsgw) and a signing key (yvwsgx), together with an
 * hknzad provider that is built either from an hknyux scope or from parsed key text. The factory
 * yajcoc parses one or both texts through hknzag.uiroay and hknyur, checks that they agree on
 * qjdljn, and wraps the result. An instance can export and import its keys as Base64, sign and
 * verify byte data, and read or write itself through XmlReader/XmlWriter or
 * BinaryReader/BinaryWriter via hknzat. It can also write a key form to a file or stream through
 * hknzdd.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class hknyuy :
        hknywc, hknzat, hknywd, hknywb
    {
        /// <summary>
        /// Backing fields: kodhds is the verify key text and kodhdt the signing key text. kodhdu is
        /// the provider that every key operation goes through.
        /// </summary>
        private string kodhds;
        private string kodhdt;
        private hknzad kodhdu;
        /// <summary>
        /// Decides whether yajcoi and yajcoj write the verify key. Both constructors set it to
        /// true.
        /// </summary>
        private bool kodhdv;

        #region Factory

        /// <summary>
        /// Returns a new instance of the <see cref="hknyuy"/> class built from the given key texts.
        /// </summary>
        /// <returns>A new <see cref="hknyuy"/> instance.</returns>
        public static hknyuy yajcoc(string wt, string wu = null)
        {
            // The two checks split the empty cases: ("", null) fails the first check, while (null,
            // "") passes it and fails the second. At least one text must be non-empty.
            if (String.IsNullOrEmpty(wt) && wu == null)
                throw new ArgumentException(hknzkg.nwhvvs(hkocxb.eudxrw("Slf/qWkyoWkle\u0060ia+ljst+oq+slwwo", 57550), hkocwy.eudxrm(328)));
            if (String.IsNullOrEmpty(wt) && String.IsNullOrEmpty(wu))
                throw new ArgumentException(hknzkg.nwhvvs(hkocxb.eudxrw("Slf/qWkyoWkle\u0060ia+ljst+slwwo", 61262), hkocwy.eudxrm(329)));

            var n = new hknzag();
            hknyuq m = null;

            // The verify text is parsed with vpdmqj and the signing text with vpdmqk. Both go
            // through the same hknzag instance first.
            if (!String.IsNullOrEmpty(wt))
                m = hknyur.vpdmqj(n.uiroay(wt));

            hknyuq o = null;
            if (!String.IsNullOrEmpty(wu))
                o = hknyur.vpdmqk(n.uiroay(wu));

            if (o != null && m != null)
            {
                // When both texts are given, they must parse to the same qjdljn value, so a
                // mismatched pair is rejected before any instance exists.
                if (o.qjdljn != m.qjdljn)
                    throw new ArgumentException(hknzkg.nwhvvs(hkocxb.eudxrw("", 62552), hkocwy.eudxrm(330)));
            }

            // When both texts parse, the provider comes from the signing text. Both strings are
            // stored exactly as passed, including an empty verify text.
            return new hknyuy(o != null ? o : m) { yvwsgw = wt, yvwsgx = wu };
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets the current scope of the <see cref="hknyuy"/> instance being accessed.
        /// </summary>
        public hknyux yvwsgv
        {
            get { return kodhdu.olgiif.qjdljn; }
        }

        /// <summary>
        /// Gets or internally sets the key used to verify.
        /// </summary>
        public string yvwsgw
        {
            get
            {
                return kodhds;
            }
            internal set
            {
                kodhds = value;
            }
        }

        /// <summary>
        /// Gets or internally sets the signing key.
        /// </summary>
        public string yvwsgx
        {
            get
            {
                return kodhdt;
            }
            internal set
            {
                kodhdt = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the key is written out on save.
        /// </summary>
        public bool yvwsgz
        {
            get { return kodhdv; }
            set { kodhdv = value; }
        }

        public bool yvwsha
        {
            get { return kodhdu == null ? true : false; }
        }

        /// <summary>
        /// Returns 0 when there is no provider, an hkocwy.eudxrm value for each of the five listed
        /// scopes, and -1 for any other scope.
        /// </summary>
        int hknywb.yvwshb
        {
            get
            {
                if (kodhdu == null)
                    return 0;

                switch (kodhdu.olgiif.qjdljn)
                {
                    case hknyux.ixulko:
                        return hkocwy.eudxrm(136);
                    case hknyux.ixulkp:
                        return hkocwy.eudxrm(160);
                    case hknyux.ixulkq:
                        return hkocwy.eudxrm(194);
                    case hknyux.ixulkr:
                        return hkocwy.eudxrm(331);
                    case hknyux.ixulks:
                        return hkocwy.eudxrm(332);
                    default:
                        return -1;
                }
            }
        }

        public bool yvwshc
        {
            // True when no verify key text is held, whether it is null or empty.
            get { return String.IsNullOrEmpty(yvwsgw); }
        }

        /// <summary>
        /// True when no signing key text is held, whether it is null or empty.
        /// </summary>
        public bool yvwshd
        {
            get { return String.IsNullOrEmpty(yvwsgx); }
        }

        /// <summary>
        /// Gets the internal provider instance.
        /// </summary>
        internal hknzad yvwsgy
        {
            get { return kodhdu; }
        }


        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="hknyuy"/> class.
        /// </summary>
        public hknyuy()
            : this(hknyux.ixulko)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="hknyuy"/> class.
        /// </summary>
        /// <param name="wv">The <see cref="hknyux"/>
        /// scope to use when creating the provider.</param>
        public hknyuy(hknyux wv)
        {
            // Builds the provider from the scope through vpdmqi. The parameterless constructor
            // passes ixulko. No key texts are set here.
            kodhdu = new hknzad(hknyur.vpdmqi(wv));
            yvwsgz = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="hknyuy"/> class.
        /// </summary>
        /// <param name="ww">The existing provider to wrap.</param>
        private hknyuy(hknyuq ww)
        {
            // Used only by yajcoc, which wraps a provider that has already been parsed from key
            // text.
            kodhdu = new hknzad(ww);
            yvwsgz = true;
        }


        #endregion
        #region Methods

        /// <summary>
        /// Returns the provider keys as a Base64 string.
        /// </summary>
        /// <returns>A string that is suitable for storing in a configuration file.</returns>
        public string yajcod(bool wx)
        {
            // Always requires the verify key. When wx is false, it also requires the signing key
            // and includes it in the hknzac passed to uqvfbt. The resulting bytes are returned as
            // Base64.
            yajcon();

            var args = new hknzac() { fyoqrg = yvwsgw };
            if (!wx)
            {
                yajcoo();
                args.fyoqrh = yvwsgx;
            }
            return Convert.ToBase64String(kodhdu.uqvfbt(args));
        }

        /// <summary>
        /// Loads the provider keys from a Base64 string.
        /// </summary>
        public void yajcoe(string wy)
        {
            // Any failure in Base64 decoding or in uqvfbu is rethrown as InvalidOperationException
            // without the original exception. Both texts are replaced only after parsing succeeds,
            // and the provider itself is left as it was.
            if (wy == null)
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 61986), hkocwy.eudxrm(334)));

            try
            {
                var bytes = Convert.FromBase64String(wy);
                var p = kodhdu.uqvfbu(bytes);
                kodhds = p.fyoqrg;
                kodhdt = p.fyoqrh;
            }
            catch (Exception)
            {
                throw new InvalidOperationException(hknzkg.nwhvvs(hkocxb.eudxrw("", 62318), hkocwy.eudxrm(335)));
            }
        }

        public string yvwshe
        {
            get { return hknzkg.nwhvvs(hkocxb.eudxrw("", 62062), hkocwy.eudxrm(336)); }
        }

        /// <summary>
        /// Replaces the keys with the ones the provider yields.
        /// </summary>
        public void yajcof()
        {
            // Overwrites both key texts with the pair returned by uqvfbv and keeps the current
            // provider.
            var p = kodhdu.uqvfbv();
            kodhds = p.fyoqrg;
            kodhdt = p.fyoqrh;
        }


        /// <summary>
        /// Signs the given data with the signing key.
        /// </summary>
        public byte[] yajcoq(byte[] aavu)
        {
            // Signing uses the signing key text (yvwsgx) and throws when it is empty.
            var publicKey = yvwsgx;

            if (string.IsNullOrEmpty(publicKey))
                throw new InvalidOperationException(hknzkg.nwhvvs(hkocxb.eudxrw("", 57622), hkocwy.eudxrm(337)));

            return kodhdu.uqvfbw(publicKey, aavu);
        }

        public bool yajcor(byte[] aavy, byte[] aavz)
        {
            // Verification uses the verify key text (yvwsgw) and passes aavy and aavz to uqvfbx in
            // that order.
            var publicKey = yvwsgw;

            if (string.IsNullOrEmpty(publicKey))
                throw new InvalidOperationException(hknzkg.nwhvvs(hkocxb.eudxrw("", 57493), hkocwy.eudxrm(338)));

            return kodhdu.uqvfbx(publicKey, aavy, aavz);
        }

        /// <summary>
        /// Dispatches on the reader type. Any object that is neither an XmlReader nor a
        /// BinaryReader is ignored without error.
        /// </summary>
        void hknzat.yajcos(object aawg)
        {
            var xmlReader = aawg as System.Xml.XmlReader;

            if (xmlReader != null)
                yajcoh(xmlReader);
            else if (aawg is System.IO.BinaryReader)
                yajcog((System.IO.BinaryReader)aawg);
        }

        private void yajcog(System.IO.BinaryReader wz)
        {
            // An empty string is what yajcoi writes when no key is stored, so it leaves the
            // instance unchanged. Any other text rebuilds the provider through yajcom.
            var data = wz.ReadString();
            if (data.Length > 0)
                yajcom(data);
        }

        private void yajcoh(System.Xml.XmlReader xa)
        {
            string data = null;

            // Scans every element to the end of the reader. One element name loads the verify key
            // and rebuilds the provider; the other sets only the signing text and leaves the
            // provider untouched.
            while (xa.Read())
            {
                if (xa.NodeType != System.Xml.XmlNodeType.Element)
                    continue;

                if (xa.Name == hknzkg.nwhvvs(hkocxb.eudxrw("", 58017), hkocwy.eudxrm(339)))
                {
                    if (xa.Read())
                    {
                        data = xa.ReadContentAsString();
                        yajcom(data);
                    }
                }
                else if (xa.Name == hknzkg.nwhvvs(hkocxb.eudxrw("", 60592), hkocwy.eudxrm(340)))
                {
                    if (xa.Read())
                        kodhdt = xa.ReadContentAsString();
                }
            }
        }

        void hknzat.yajcot(object aawo)
        {
            var xmlWriter = aawo as System.Xml.XmlWriter;
            if (xmlWriter != null)
                yajcoj(xmlWriter);
            else if (aawo is System.IO.BinaryWriter)
                yajcoi((System.IO.BinaryWriter)aawo);
        }

        private void yajcoi(System.IO.BinaryWriter xb)
        {
            // A null key is turned into an empty string first, because BinaryWriter.Write(string)
            // rejects null. This keeps the binary format to exactly one string in every case.
            string formattedKey = yvwsgw;
            if (formattedKey == null)
                formattedKey = string.Empty;
            if (yvwsgz)
                xb.Write(formattedKey);
            else
                xb.Write(string.Empty);
        }

        private void yajcoj(System.Xml.XmlWriter xc)
        {
            // Nothing is written when yvwsgz is false or when hknyzm.qmcenx returns true for the
            // key. Neither writer path ever writes the signing key.
            if (yvwsgz)
            {
                string formattedKey = yvwsgw;
                if (!hknyzm.qmcenx(formattedKey))
                    xc.WriteElementString(hknzkg.nwhvvs(hkocxb.eudxrw("", 58910), hkocwy.eudxrm(341)), formattedKey);
            }
        }

        /// <summary>
        /// Writes the keys to a file.
        /// </summary>
        public void yajcok(string xd, bool xe)
        {
            // The StreamWriter path constructor creates the file or overwrites an existing one.
            if (xd == null)
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 57413), hkocwy.eudxrm(342)));

            using (var reader = new System.IO.StreamWriter(xd)) { yajcol(reader, xe); }
        }

        /// <summary>
        /// Writes the keys to a stream.
        /// </summary>
        public void yajcou(System.IO.Stream aaww, bool aawx)
        {
            if (aaww == null)
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 62146), hkocwy.eudxrm(343)));

            // Disposing the StreamWriter also closes the caller's stream, so the stream cannot be
            // used after this call.
            using (var reader = new System.IO.StreamWriter(aaww)) { yajcol(reader, aawx); }
        }

        /// <summary>
        /// When xg is true, the method requires the verify key and writes an hknzfi built from
        /// ycrisp applied to that parsed key. When xg is false, it requires the signing key and
        /// writes an hknzfh built from the parsed signing key. Both forms also carry qjdljq from
        /// the provider.
        /// </summary>
        private void yajcol(System.IO.TextWriter xf, bool xg)
        {
            var writer = new hknzdd(xf);
            var aes = new hknzag();
            hknzfi csp = default(hknzfi);
            hknzfh epsa = default(hknzfh);

            if (xg)
            {
                yajcon();
                var e = yvwsgy.olgiif;
                csp = new hknzfi(e.qjdljp.ycrisp(aes.uiroay(yvwsgw)), e.qjdljq);
                writer.mgwxjc(new hknywk(csp));
            }
            else
            {
                yajcoo();
                var e = yvwsgy.olgiif;
                epsa = new hknzfh(new hknzbr(aes.uiroay(yvwsgx)), e.qjdljq);
                writer.mgwxjc(new hknywk(epsa));
            }
        }

        private void yajcom(string xh)
        {
            var aes = new hknzag();

            // Sets the verify text and then replaces the provider with one parsed by vpdmqj. The
            // signing text is kept, so it can end up belonging to a different provider.
            kodhds = xh;

            kodhdu = new hknzad(hknyur.vpdmqj(aes.uiroay(xh)));
        }

        private void yajcon()
        {
            if (string.IsNullOrEmpty(yvwsgw))
                throw new InvalidOperationException(hknzkg.nwhvvs(hkocxb.eudxrw("", 58407), hkocwy.eudxrm(344)));
        }

        private void yajcoo()
        {
            if (string.IsNullOrEmpty(yvwsgx))
                throw new InvalidOperationException(hknzkg.nwhvvs(hkocxb.eudxrw("", 59752), hkocwy.eudxrm(345)));
        }

        /// <summary>
        /// Maps 43, 44, 45 and 46 to 6114, 6115, 6116 and 6117. Any other input maps to 6111; for
        /// example 45 gives 6116 and 42 gives 6111.
        /// </summary>
        internal static int yajcop(int xi)
        {
            switch (xi)
            {
                case 43:
                    return 6114;
                case 44:
                    return 6115;
                case 45:
                    return 6116;
                case 46:
                    return 6117;
                default:
                    return 6111;
            }
        }
        #endregion
    }
}
