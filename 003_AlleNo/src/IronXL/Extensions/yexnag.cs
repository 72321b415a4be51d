/*
 * Decodes a text into a list of yexmwv records, and also captures the signed byte range, the
 * signature bytes and the signature algorithm. Load strips control characters and picks a codec
 * (yexnau or yexnat) if none was supplied. It then decodes the text to bytes and passes the bytes
 * after the leading KeyLength prefix, together with that prefix, to yexnbj.qwjktv. Next it reads a
 * stream of tagged records through yexncd, dispatching each record type to a Read method that
 * fills the current yexnac; header-type records start a new yexnac. After the record loop, the
 * remaining bytes are the signature, and the bytes between the prefix and the signature start
 * become SignedData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
namespace IronXL.Extensions
{
    /// <summary>
    /// Implements yexmxc. Parsing sets records, signedData, signature and signatureAlgorithm.
    /// Records is replaced only when a whole Load succeeds; the other three are written while
    /// parsing runs.
    /// </summary>
    internal sealed class yexnag : yexmxc
    {
        /// <summary>
        /// Optional. When null, attributes and resources are constructed directly and FindAlgorithm
        /// returns null.
        /// </summary>
        private yexmxk factory;
        /// <summary>
        /// When null, the codec is chosen in NormalizeText and then kept, so later Load calls reuse
        /// the same codec without detecting it again.
        /// </summary>
        private yexnaw codec;
        /// <summary>
        /// Written by ReadSignatureAlgorithm. It is reused on a later parse only when its seboxx
        /// equals the name read from the stream.
        /// </summary>
        private yexmxm signatureAlgorithm;
        private List<yexmwv> records;
        /// <summary>
        /// Holds the bytes from the end of the KeyLength prefix up to the position where the
        /// signature begins.
        /// </summary>
        private byte[] signedData;
        private byte[] signature;
        /// <summary>
        /// Length of the leading key prefix of the decoded data. ParseRecords reads it, so any
        /// change must happen before Load.
        /// </summary>
        private int keyLength;
        public yexmxm SignatureAlgorithm { get { return signatureAlgorithm; } }
        public byte[] Signature { get { return signature; } }
        public byte[] SignedData { get { return signedData; } }
        /// <summary>
        /// Returns the same array as Signature.
        /// </summary>
        public byte[] SignatureBytes { get { return signature; } }
        /// <summary>
        /// True only when a signature was read and its length is greater than the value from
        /// yexryu.qobowp(1).
        /// </summary>
        public bool IsSigned { get { return signature != null && signature.Length > yexryu.qobowp(1); } }
        public int KeyLength { get { return keyLength; } set { keyLength = value; } }
        public IList<yexmwv> Records { get { return records; } }
        /// <summary>
        /// Explicit interface member that exposes the same list as Records.
        /// </summary>
        System.Collections.Generic.IEnumerable<yexmwv> yexmxc.sbvoal { get { return Records; } }
        /// <summary>
        /// Passes a null codec, so NormalizeText detects the format from the text itself.
        /// </summary>
        public yexnag(yexmxk factory)
            : this(factory, null)
        {
        }
        public yexnag(yexmxk factory, yexnaw codec)
        {
            // KeyLength starts at yexnac.lgxjun until a caller sets it.
            KeyLength = yexnac.lgxjun;
            records = new List<yexmwv>();
            this.codec = codec;
            this.factory = factory;
        }
        /// <summary>
        /// Parses into a fresh list and assigns it to records only after LoadRecords returns, so a
        /// failure leaves the previous Records in place. yexmuu exceptions pass through unchanged;
        /// any other exception is wrapped by yexmwj.cwjwbn.zhi.
        /// </summary>
        public void Load(string text)
        {
            if (text == null) throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(78721), yexryu.qobowp(1636)));
            List<yexmwv> loaded = new List<yexmwv>();
            try
            {
                LoadRecords(loaded, text);
                records = loaded;
            }
            catch (Exception e)
            {
                if (e is yexmuu) throw;
                throw yexmwj.cwjwbn.zhi(e);
            }
        }
        /// <summary>
        /// Normalizing comes first because it may set codec, which ParseRecords then needs.
        /// </summary>
        private void LoadRecords(List<yexmwv> loaded, string text)
        {
            string normalized = NormalizeText(text);
            ParseRecords(loaded, normalized);
        }
        /// <summary>
        /// Builds a copy of the text without characters that char.IsControl reports; the start
        /// index and step come from yexryu.qobowp. It returns either the original text or this
        /// stripped copy, depending on codec.qwicje.
        /// </summary>
        private string NormalizeText(string text)
        {
            StringBuilder builder = new System.Text.StringBuilder();
            for (int index = yexryu.qobowp(1); index < text.Length; index += yexryu.qobowp(0))
            {
                char ch = text[index];
                if (!char.IsControl(ch))
                {
                    builder.Append(ch);
                }
            }
            string stripped = builder.ToString();
            // Detection order matters: yexnau.gywtvr tests the stripped text, and only if it fails
            // does yexnat.zig test the unstripped text. When neither matches, the result is an
            // InvalidFormat yexmuu.
            if (codec == null)
            {
                if (yexnau.gywtvr(stripped))
                {
                    codec = new yexnau();
                }
                else if (yexnat.zig(text))
                {
                    codec = new yexnat();
                }
                else throw new yexmuu(yexmxw.InvalidFormat);
            }
            return codec.qwicje((char)yexryu.qobowp(11)) ? text : stripped;
        }
        /// <summary>
        /// Decodes the text, runs yexnbj.qwjktv over the bytes after the prefix, then reads records
        /// until a type of 0 or a compact header ends the loop. The signature section is read last.
        /// </summary>
        private void ParseRecords(IList<yexmwv> target, string text)
        {
            byte[] data = codec.qwicjc(text);
            // The data must be strictly longer than KeyLength, so at least one byte follows the
            // prefix; otherwise the result is InvalidFormat.
            if (data.Length > KeyLength)
            {
                // Example: with 100 decoded bytes and a KeyLength of 16, the key is data[0..15]
                // and qwjktv is called on data with offset 16 and count 84.
                if (KeyLength > yexryu.qobowp(1))
                {
                    byte[] key = new byte[KeyLength];
                    System.Array.Copy(data, key, KeyLength);
                    yexnbj.qwjktv(data, key, KeyLength, data.Length - KeyLength);
                }
            }
            else throw new yexmuu(yexmxw.InvalidFormat);
            using (yexncd reader = new yexncd(new MemoryStream(data)))
            {
                // Reads KeyLength bytes and discards them, so the first record type is read from
                // just after the prefix.
                reader.zjq(KeyLength);
                // Gives records that arrive before any header a target object. Because pending
                // starts true, the first record processed, whatever its type, adds the current
                // license to the list.
                yexnac license = new yexnac(text);
                bool pending = true;
                int recordType = (int)reader.oqjgtu(yexryu.qobowp(5));
                // A record type of 0 ends the loop; ReadSignature then reads from the position
                // that follows it.
                while (recordType != 0)
                {
                    bool finished = false;
                    // Cases 0, 8 and 13 each start a new yexnac built from the same text. Any
                    // other case adds fields to the current yexnac. An unknown type throws
                    // InvalidFormat.
                    switch (recordType - yexryu.qobowp(0))
                    {
                        case 0:
                            license = new yexnac(text);
                            ReadHeader(license, reader);
                            pending = true;
                            break;
                        case 1:
                            ReadEntry(license, reader);
                            break;
                        case 2:
                            ReadOwner(license, reader);
                            break;
                        case 3:
                            ReadProduct(license, reader);
                            break;
                        case 4:
                            ReadTag(license, reader);
                            break;
                        case 5:
                            ReadAttribute(license, reader);
                            break;
                        case 6:
                            ReadResource(license, reader);
                            break;
                        case 7:
                            ReadFeature(license, reader);
                            break;
                        case 8:
                            license = new yexnac(text);
                            ReadCompactHeader(license, reader);
                            finished = true;
                            pending = true;
                            break;
                        case 9:
                            ReadExtendedOwner(license, reader);
                            break;
                        case 10:
                            ReadAdditionalFeature(license, reader);
                            break;
                        case 11:
                            ReadPartialEntry(license, reader);
                            break;
                        case 12:
                            ReadSignatureAlgorithm(license, reader);
                            break;
                        case 13:
                            license = new yexnac(text);
                            ReadExtendedHeader(license, reader);
                            pending = true;
                            break;
                        default:
                            throw new yexmuu(yexmxw.InvalidFormat);
                    }
                    // Adds each license object once, right after it is created. Later records
                    // change the object already held in the list.
                    if (pending)
                    {
                        target.Add(license);
                        pending = false;
                    }
                    // A compact header ends the record loop at once, so no record type is read
                    // after it and the signature must follow directly.
                    if (finished) break;
                    recordType = (int)reader.oqjgtu(yexryu.qobowp(5));
                }
                // ReadSignature returns the stream position where the signature starts. Example: a
                // prefix of 16 bytes and a signature starting at position 80 give signedLength 64,
                // which copies data[16..79].
                int signedLength = ReadSignature(license, reader) - KeyLength;
                signedData = new byte[signedLength];
                System.Array.Copy(data, KeyLength, signedData, yexryu.qobowp(1), signedLength);
            }
        }
        /// <summary>
        /// Reads a flag word, then one optional field for each set bit. The order of the reads must
        /// match the byte layout, because each read moves the stream forward.
        /// </summary>
        private void ReadHeader(yexnac license, yexncd reader)
        {
            int flags = (int)reader.oqjgtu(yexryu.qobowp(5));
            if (HasFlag(flags, yexryu.qobowp(1))) license.uxnojg = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(0))) license.uxnoji = reader.oqjgtv();
            if (HasFlag(flags, yexryu.qobowp(3))) license.uxnojj = reader.oqjgtv();
            if (HasFlag(flags, yexryu.qobowp(4))) license.uxnojh = reader.zjm();
        }
        /// <summary>
        /// Same layout as ReadHeader, with a wider flag field read and one more optional field,
        /// uxnojk.
        /// </summary>
        private void ReadExtendedHeader(yexnac license, yexncd reader)
        {
            int flags = (int)reader.oqjgtu(yexryu.qobowp(12));
            if (HasFlag(flags, yexryu.qobowp(1))) license.uxnojg = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(0))) license.uxnoji = reader.oqjgtv();
            if (HasFlag(flags, yexryu.qobowp(3))) license.uxnojj = reader.oqjgtv();
            if (HasFlag(flags, yexryu.qobowp(4))) license.uxnojh = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(5))) license.uxnojk = reader.oqjgtv();
        }
        /// <summary>
        /// Stores uxnojg from zjo converted to a string and uxnojj from zjn. An optional limit
        /// value is wrapped in a new yexmzw and added to uxnojr, and uxnojh is read last.
        /// </summary>
        private void ReadCompactHeader(yexnac license, yexncd reader)
        {
            int flags = (int)reader.oqjgtu(yexryu.qobowp(5));
            if (HasFlag(flags, yexryu.qobowp(1))) license.uxnojg = reader.zjo().ToString();
            if (HasFlag(flags, yexryu.qobowp(0))) license.uxnojj = reader.zjn();
            yexmzw limit = new yexmzw();
            bool hasLimit = HasFlag(flags, yexryu.qobowp(3));
            if (hasLimit) limit.bwdiwi = (int)reader.zjo();
            if (hasLimit) license.uxnojr.Add(limit);
            if (HasFlag(flags, yexryu.qobowp(4))) license.uxnojh = reader.zjm();
        }
        /// <summary>
        /// Always reads four strings, whatever their content, and combines them through yexnba. An
        /// empty ToString result is skipped but still consumes the bytes.
        /// </summary>
        private void ReadEntry(yexnac license, yexncd reader)
        {
            string first = reader.zjm();
            string second = reader.zjm();
            string entry = new yexnba(first, second) { cujkpo = reader.zjm(), cujkpq = reader.zjm() }.ToString();
            if (!string.IsNullOrEmpty(entry)) license.uxnojn.Add(entry);
        }
        /// <summary>
        /// The first string is always read and passed to the yexnba constructor; up to three more
        /// strings are read, each only if its flag bit is set.
        /// </summary>
        private void ReadPartialEntry(yexnac license, yexncd reader)
        {
            int flags = (int)reader.oqjgtu(yexryu.qobowp(4));
            yexnba builder = new yexnba(reader.zjm());
            if (HasFlag(flags, yexryu.qobowp(1))) builder.cujkpp = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(0))) builder.cujkpo = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(3))) builder.cujkpq = reader.zjm();
            string entry = builder.ToString();
            if (!string.IsNullOrEmpty(entry)) license.uxnojn.Add(entry);
        }
        /// <summary>
        /// Replaces any earlier uxnojl, so the last owner record in the stream wins.
        /// </summary>
        private void ReadOwner(yexnac license, yexncd reader)
        {
            int flags = (int)reader.oqjgtu(yexryu.qobowp(5));
            yexmxr owner = new yexmxr();
            if (HasFlag(flags, yexryu.qobowp(1))) owner.bodsxw = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(0))) owner.Name = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(3))) owner.bodsxz = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(4))) owner.bodsxx = reader.zjm();
            license.uxnojl = owner;
        }
        /// <summary>
        /// Like ReadOwner, plus bodsxy and a final zjp read. That final read also writes bodsxw, so
        /// when its bit and the first bit are both set, it replaces the value read first.
        /// </summary>
        private void ReadExtendedOwner(yexnac license, yexncd reader)
        {
            int flags = (int)reader.oqjgtu(yexryu.qobowp(9));
            yexmxr owner = new yexmxr();
            if (HasFlag(flags, yexryu.qobowp(1))) owner.bodsxw = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(0))) owner.Name = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(3))) owner.bodsxz = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(4))) owner.bodsxx = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(5))) owner.bodsxy = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(2))) owner.bodsxw = reader.zjp();
            license.uxnojl = owner;
        }
        /// <summary>
        /// Replaces any earlier uxnojm. The six optional fields are read in flag-bit order.
        /// </summary>
        private void ReadProduct(yexnac license, yexncd reader)
        {
            int flags = (int)reader.oqjgtu(yexryu.qobowp(9));
            yexmyc product = new yexmyc();
            if (HasFlag(flags, yexryu.qobowp(1))) product.voclet = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(0))) product.Name = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(3))) product.vocleu = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(4))) product.voclev = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(5))) product.voclew = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(2))) product.voclex = reader.zjm();
            license.uxnojm = product;
        }
        /// <summary>
        /// Empty tags still use stream bytes but are not added.
        /// </summary>
        private void ReadTag(yexnac license, yexncd reader)
        {
            string tag = reader.zjm();
            if (!string.IsNullOrEmpty(tag)) license.uxnojo.Add(tag);
        }
        /// <summary>
        /// Owner defaults to null and name to string.Empty when their bits are clear. The value is
        /// always read as bytes from zjp and decoded as UTF-8.
        /// </summary>
        private void ReadAttribute(yexnac license, yexncd reader)
        {
            int flags = (int)reader.oqjgtu(yexryu.qobowp(3));
            string owner = null;
            if (HasFlag(flags, yexryu.qobowp(1))) owner = reader.zjm();
            string name = string.Empty;
            if (HasFlag(flags, yexryu.qobowp(0))) name = reader.zjm();
            byte[] data = reader.zjp();
            string value = Encoding.UTF8.GetString(data, yexryu.qobowp(1), data.Length);
            yexmwn attribute;
            // The factory's xlaopl creates the attribute by name when a factory is present.
            if (factory != null)
            {
                attribute = factory.xlaopl(name);
            }
            else
            {
                attribute = new yexmwn(name);
            }
            attribute.cqjjbr = value;
            attribute.toeikn = owner;
            license.uxnojq.Add(attribute);
        }
        /// <summary>
        /// The name is always read first, before the flagged fields, so the factory's xlaopk can
        /// create the object by name. The flagged fields are then assigned to it.
        /// </summary>
        private void ReadResource(yexnac license, yexncd reader)
        {
            int flags = (int)reader.oqjgtu(yexryu.qobowp(2));
            string name = reader.zjm();
            yexmwm resource = null;
            if (factory != null)
            {
                resource = factory.xlaopk(name);
            }
            else
            {
                resource = new yexmwm(name);
            }
            if (HasFlag(flags, yexryu.qobowp(1))) resource.toeikn = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(0))) resource.toeiko = reader.oqjgtv();
            if (HasFlag(flags, yexryu.qobowp(3))) resource.qxbinw = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(4))) resource.qxbiny = reader.zjp();
            if (HasFlag(flags, yexryu.qobowp(5))) resource.qxbinx = reader.zjp();
            license.uxnojp.Add(resource);
        }
        /// <summary>
        /// The kind value, after the yexryu.qobowp(0) offset is subtracted, picks the feature
        /// subtype. A kind outside cases 0 to 6 leaves feature null and adds nothing.
        /// </summary>
        private void ReadFeature(yexnac license, yexncd reader)
        {
            yexmzr feature = null;
            int kind = (int)reader.oqjgtu(yexryu.qobowp(4));
            switch (kind - yexryu.qobowp(0))
            {
                case 0:
                    feature = ReadTextFeature(reader);
                    break;
                case 1:
                    feature = ReadPairFeature(reader);
                    break;
                case 2:
                    feature = ReadDataFeature(reader);
                    break;
                case 3:
                    feature = ReadLimitFeature(reader);
                    break;
                case 4:
                    feature = ReadSwitchFeature(reader);
                    break;
                case 5:
                    feature = ReadNamedSwitchFeature(reader);
                    break;
                case 6:
                    feature = ReadCustomFeature(reader);
                    break;
            }
            if (feature != null) license.uxnojr.Add(feature);
        }
        /// <summary>
        /// Handles record type 10 with the same kind dispatch as ReadFeature, adding to the same
        /// uxnojr list.
        /// </summary>
        private void ReadAdditionalFeature(yexnac license, yexncd reader)
        {
            yexmzr feature = null;
            int kind = (int)reader.oqjgtu(yexryu.qobowp(4));
            switch (kind - yexryu.qobowp(0))
            {
                case 0:
                    feature = ReadTextFeature(reader);
                    break;
                case 1:
                    feature = ReadPairFeature(reader);
                    break;
                case 2:
                    feature = ReadDataFeature(reader);
                    break;
                case 3:
                    feature = ReadLimitFeature(reader);
                    break;
                case 4:
                    feature = ReadSwitchFeature(reader);
                    break;
                case 5:
                    feature = ReadNamedSwitchFeature(reader);
                    break;
                case 6:
                    feature = ReadCustomFeature(reader);
                    break;
            }
            if (feature != null) license.uxnojr.Add(feature);
        }
        /// <summary>
        /// The first flag bit reads the shared base fields through ReadFeatureBase before the
        /// type-specific strings.
        /// </summary>
        private yexmzr ReadTextFeature(yexncd reader)
        {
            yexmzt feature = new yexmzt();
            int flags = (int)reader.oqjgtu(yexryu.qobowp(4));
            if (HasFlag(flags, yexryu.qobowp(1))) ReadFeatureBase(reader, feature);
            if (HasFlag(flags, yexryu.qobowp(0))) feature.pdfkfx = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(3))) feature.pdfkfy = reader.zjm();
            return feature;
        }
        private yexmzr ReadPairFeature(yexncd reader)
        {
            yexmzu feature = new yexmzu();
            int flags = (int)reader.oqjgtu(yexryu.qobowp(4));
            if (HasFlag(flags, yexryu.qobowp(1))) ReadFeatureBase(reader, feature);
            if (HasFlag(flags, yexryu.qobowp(0))) feature.kdkvxn = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(3))) feature.kdkvxo = reader.zjm();
            return feature;
        }
        /// <summary>
        /// Both optional reads write kpcbqb, the first as a string and the second as bytes; when
        /// both bits are set, the bytes replace the string.
        /// </summary>
        private yexmzr ReadDataFeature(yexncd reader)
        {
            yexmzv feature = new yexmzv();
            int flags = (int)reader.oqjgtu(yexryu.qobowp(4));
            if (HasFlag(flags, yexryu.qobowp(1))) ReadFeatureBase(reader, feature);
            if (HasFlag(flags, yexryu.qobowp(0))) feature.kpcbqb = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(3))) feature.kpcbqb = reader.zjp();
            return feature;
        }
        /// <summary>
        /// Three bits read values from zjo; further bits read ticks as a TimeSpan or a string.
        /// Several of these reads write bwdiwi, so the last set bit decides its value.
        /// </summary>
        private yexmzr ReadLimitFeature(yexncd reader)
        {
            yexmzw feature = new yexmzw();
            int flags = (int)reader.oqjgtu(yexryu.qobowp(9));
            if (HasFlag(flags, yexryu.qobowp(1))) ReadFeatureBase(reader, feature);
            if (HasFlag(flags, yexryu.qobowp(0))) feature.bwdiwi = (int)reader.zjo();
            if (HasFlag(flags, yexryu.qobowp(3))) feature.bwdiwk = (int)reader.zjo();
            if (HasFlag(flags, yexryu.qobowp(4))) feature.bwdiwj = (int)reader.zjo();
            if (HasFlag(flags, yexryu.qobowp(5))) feature.bwdiwi = TimeSpan.FromTicks(reader.zjk());
            if (HasFlag(flags, yexryu.qobowp(2))) feature.bwdiwi = reader.zjm();
            return feature;
        }
        /// <summary>
        /// One bit reads a boolean and stores one of two strings from yexnkv.crgplb. A later bit
        /// stores the raw boolean, replacing that string when both bits are set.
        /// </summary>
        private yexmzr ReadSwitchFeature(yexncd reader)
        {
            yexmzx feature = new yexmzx();
            int flags = (int)reader.oqjgtu(yexryu.qobowp(4));
            if (HasFlag(flags, yexryu.qobowp(1))) ReadFeatureBase(reader, feature);
            if (HasFlag(flags, yexryu.qobowp(0)))
            {
                feature.meddad = reader.zjh() ? yexnkv.crgplb(yexryt.qobowp(78668), yexryu.qobowp(1637)) : yexnkv.crgplb(yexryt.qobowp(78758), yexryu.qobowp(1442));
            }
            if (HasFlag(flags, yexryu.qobowp(3))) feature.meddad = reader.zjh();
            return feature;
        }
        /// <summary>
        /// Same as ReadSwitchFeature, with different strings, a wider flag field and an extra
        /// meddae string.
        /// </summary>
        private yexmzr ReadNamedSwitchFeature(yexncd reader)
        {
            yexmzx feature = new yexmzx();
            int flags = (int)reader.oqjgtu(yexryu.qobowp(5));
            if (HasFlag(flags, yexryu.qobowp(1))) ReadFeatureBase(reader, feature);
            if (HasFlag(flags, yexryu.qobowp(0)))
            {
                feature.meddad = reader.zjh() ? yexnkv.crgplb(yexryt.qobowp(78715), yexryu.qobowp(1639)) : yexnkv.crgplb(yexryt.qobowp(78701), yexryu.qobowp(1638));
            }
            if (HasFlag(flags, yexryu.qobowp(3))) feature.meddad = reader.zjh();
            if (HasFlag(flags, yexryu.qobowp(4))) feature.meddae = reader.zjm();
            return feature;
        }
        /// <summary>
        /// An empty type name throws MissingFeatureType, and an unknown name, where the factory
        /// returns null, throws a formatted yexmuu.
        /// </summary>
        private yexmzr ReadCustomFeature(yexncd reader)
        {
            string typeName = reader.zjm();
            if (typeName.Length == 0) throw new yexmuu(yexmxw.MissingFeatureType);
            yexmzr feature = factory.ygepye(typeName);
            if (feature == null)
            {
                throw new yexmuu(string.Format(yexnkv.crgplb(yexryt.qobowp(78616), yexryu.qobowp(1640)), typeName));
            }
            // Only yexmww features use the length-prefixed block. The block's bytes are read only
            // when the length is greater than the value from yexryu.qobowp(1). Other features
            // consume nothing after the type name.
            yexmww serializable = feature as yexmww;
            if (serializable != null)
            {
                int length = reader.zjj();
                reader.zjg();
                if (length > yexryu.qobowp(1))
                {
                    using (BinaryReader dataReader = new BinaryReader(new MemoryStream(reader.zjq(length))))
                    {
                        serializable.wxwgoc(dataReader);
                    }
                }
            }
            return feature;
        }
        /// <summary>
        /// Each set bit reads one shared field. The boolean from zjh is read and discarded so that
        /// the following field stays aligned in the stream.
        /// </summary>
        private void ReadFeatureBase(yexncd reader, yexmzr feature)
        {
            int flags = (int)reader.oqjgtu(yexryu.qobowp(4));
            if (HasFlag(flags, yexryu.qobowp(1))) feature.toeikn = reader.zjm();
            if (HasFlag(flags, yexryu.qobowp(0))) reader.zjh();
            if (HasFlag(flags, yexryu.qobowp(3))) feature.toeiko = reader.oqjgtv();
        }
        /// <summary>
        /// Reuses the current algorithm only when its seboxx matches the name; otherwise it asks
        /// the factory. No match gives NotSupportedException. The parameters are read before
        /// signatureAlgorithm is assigned, so a failure there leaves the old value.
        /// </summary>
        private void ReadSignatureAlgorithm(yexnac license, yexncd reader)
        {
            string name = reader.zjm();
            yexmxm algorithm = SignatureAlgorithm;
            if (algorithm != null && algorithm.seboxx != name)
            {
                algorithm = null;
            }
            if (algorithm == null)
            {
                algorithm = FindAlgorithm(name);
            }
            if (algorithm == null)
            {
                throw new NotSupportedException(string.Format(yexnkv.crgplb(yexryt.qobowp(78589), yexryu.qobowp(1641)), name));
            }
            ReadAlgorithmParameters(algorithm, reader);
            signatureAlgorithm = algorithm;
        }
        /// <summary>
        /// Algorithms that are not yexmww read no parameter bytes. An empty parameter array leaves
        /// the algorithm unchanged.
        /// </summary>
        private static void ReadAlgorithmParameters(yexmxm algorithm, yexncd reader)
        {
            yexmww serializable = algorithm as yexmww;
            if (serializable == null) return;
            reader.zjg();
            byte[] parameters = reader.zjp();
            if (parameters.Length != 0)
            {
                using (BinaryReader parameterReader = new BinaryReader(new MemoryStream(parameters)))
                {
                    serializable.wxwgoc(parameterReader);
                }
            }
        }
        /// <summary>
        /// With no factory, the caller gets null, which ReadSignatureAlgorithm turns into
        /// NotSupportedException.
        /// </summary>
        private yexmxm FindAlgorithm(string name)
        {
            if (factory == null) return null;
            return factory.xlaopj(name);
        }
        /// <summary>
        /// Calls zjg first, then records the position before reading the signature bytes. That
        /// position is where the signed content ends, and ParseRecords uses it to size signedData.
        /// </summary>
        private int ReadSignature(yexnac license, yexncd reader)
        {
            reader.zjg();
            int position = (int)reader.jldqyx.Position;
            signature = reader.zjp();
            return position;
        }
        /// <summary>
        /// Shifts the value from yexryu.qobowp(0) left by bit, after masking bit with the value
        /// from yexryu.qobowp(474). It then compares the masked flags with the value from
        /// yexryu.qobowp(1).
        /// </summary>
        private static bool HasFlag(int flags, int bit)
        {
            return (flags & (yexryu.qobowp(0) << (bit & yexryu.qobowp(474)))) != yexryu.qobowp(1);
        }
    }
}
