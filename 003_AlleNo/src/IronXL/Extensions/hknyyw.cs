/*
 * Parses a text key into a list of hknyys records, plus a signature and the bytes that signature
 * covers. yuxufd cleans the text, picks a decoder by probing the text when none was supplied, and
 * turns the text into bytes. ReadEntries then consumes a fixed-length prefix and walks tagged
 * records, each led by a kind code, handing each kind to its own reader until a zero kind or a
 * kind-9 record ends the list. Most records start with a mask whose bits say which optional fields
 * follow, so the order of reads in each reader must match the byte layout exactly. Names are
 * resolved through the optional hknywa registry, and the chosen decoder, algorithm, signature and
 * signed bytes stay on the instance across calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace IronXL.Extensions
{
    /// <summary>
    /// Holds the outcome of the most recent successful yuxufd call; the instance is not reset
    /// between calls, so some fields can change even when a call fails.
    /// </summary>
    internal sealed class hknyyw : hknyvs
    {
        /// <summary>
        /// Either supplied to the constructor or picked on the first yuxufd call by probing the
        /// text. Once set, it is reused for every later key.
        /// </summary>
        private hknzai decoder;

        /// <summary>
        /// Filled by ReadSignature from the bytes after the records. pmnbwc and pmnbwa both return
        /// this same array.
        /// </summary>
        private byte[] signature;

        /// <summary>
        /// Number of leading decoded bytes held apart from the records; ReadEntries requires the
        /// decoded data to be strictly longer than this.
        /// </summary>
        private int prefixLength;

        /// <summary>
        /// Set only after ReadAlgorithm has found a match and finished configuring it, so a failed
        /// lookup or failed configuration leaves the earlier value in place.
        /// </summary>
        private hknywc algorithm;

        /// <summary>
        /// May be null. Reference, attachment and algorithm lookups then fall back to plain
        /// construction or to no match.
        /// </summary>
        private hknywa registry;

        /// <summary>
        /// Replaced as a whole on each successful yuxufd call and never merged with earlier
        /// results.
        /// </summary>
        private List<hknzas> entries;

        /// <summary>
        /// Decoded bytes from just after the prefix up to the start of the signature, that is, the
        /// record section.
        /// </summary>
        private byte[] signedData;

        public hknywc pmnbvz
        {
            get
            {
                return this.algorithm;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes made by callers affect this instance.
        /// </summary>
        public IList<hknzas> pmnbwf
        {
            get
            {
                return this.entries;
            }
        }

        IEnumerable<hknzas> hknyvs.pmnbwg
        {
            get
            {
                return this.pmnbwf;
            }
        }

        public int pmnbwe
        {
            get
            {
                return this.prefixLength;
            }
            set
            {
                this.prefixLength = value;
            }
        }

        /// <summary>
        /// True only when a signature array exists and has at least one byte. A null signature and
        /// an empty one both give false.
        /// </summary>
        public bool pmnbwd
        {
            get
            {
                bool hasSignature = this.signature != null;
                bool result = hasSignature;
                if (result)
                {
                    result &= (this.signature.Length > 0);
                }
                return result;
            }
        }

        public byte[] pmnbwc
        {
            get
            {
                return this.signature;
            }
        }

        public byte[] pmnbwb
        {
            get
            {
                return this.signedData;
            }
        }

        public byte[] pmnbwa
        {
            get
            {
                return this.signature;
            }
        }

        /// <summary>
        /// Leaves the decoder null, so the first yuxufd call picks one by probing the key text.
        /// </summary>
        public hknyyw(hknywa registry)
            : this(registry, null)
        {
        }
        public hknyyw(hknywa registry, hknzai decoder)
        {
            // The prefix length starts from the shared default and can be changed through pmnbwe
            // before yuxufd is called.
            this.pmnbwe = hknyys.qayoay;
            this.registry = registry;
            this.decoder = decoder;
            this.entries = new List<hknzas>();
        }

        /// <summary>
        /// Fills a fresh list and assigns it to entries only after decoding succeeds, so a failure
        /// keeps the previous entries. hknytt exceptions pass through unchanged; any other
        /// exception is wrapped by hknzal.wpybps.nsbuix before it is thrown.
        /// </summary>
        public void yuxufd(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("֩ծڹڸګ۵ۺࢱࢼࡽआणकङढऴभ", 61690), hkocwy.eudxrm(1058)));
            }
            List<hknzas> list = new List<hknzas>();
            try
            {
                this.DecodeEntries(list, key);
                this.entries = list;
            }
            catch (Exception ex)
            {
                if (ex is hknytt)
                {
                    throw;
                }
                throw hknzal.wpybps.nsbuix(ex);
            }
        }

        private void DecodeEntries(List<hknzas> list, string key)
        {
            // The text passed on is the cleaned text or the original key, depending on the
            // decoder. That same text is also handed to every hknyys created while reading.
            string text = this.NormalizeKey(key);
            this.ReadEntries(list, text);
        }

        /// <summary>
        /// Removes the lineBreak character and every control character to build the cleaned text.
        /// It then picks a decoder if none is set and returns the original key when the decoder
        /// reports that it handles lineBreak itself. Otherwise it returns the cleaned text.
        /// </summary>
        private string NormalizeKey(string key)
        {
            StringBuilder builder = new StringBuilder();
            char lineBreak = (char)hkocwy.eudxrm(10);
            for (int i = 0; i < key.Length; i++)
            {
                char c = key[i];
                if (c == lineBreak)
                {
                    continue;
                }
                if (!char.IsControl(c))
                {
                    builder.Append(c);
                }
            }
            string cleaned = builder.ToString();
            if (this.decoder == null)
            {
                // The hknzag probe looks at the cleaned text, but the hknzaf probe below looks at
                // the raw key. A key that neither accepts throws hknytt, and the decoder then
                // stays null.
                if (hknzag.irudjc(cleaned))
                {
                    this.decoder = new hknzag();
                }
                else if (hknzaf.pjyufr(key))
                {
                    this.decoder = new hknzaf();
                }
                else
                {
                    throw new hknytt(hknzax.oljmlf);
                }
            }
            // When the decoder accepts lineBreak, the original key, with its control characters,
            // is what gets decoded.
            if (this.decoder.uiroba(lineBreak))
            {
                return key;
            }
            return cleaned;
        }

        /// <summary>
        /// Decodes the text, consumes the prefix, then reads records until it meets a zero kind or
        /// a kind-9 record. After the records it reads the signature and copies the bytes between
        /// the prefix and the signature into signedData.
        /// </summary>
        private void ReadEntries(IList<hknzas> list, string text)
        {
            byte[] data = this.decoder.uiroay(text);
            // Equal length is also rejected. For example, with a prefix of 4, decoded data must be
            // at least 5 bytes long.
            if (data.Length <= this.pmnbwe)
            {
                throw new hknytt(hknzax.oljmlf);
            }
            // The prefix bytes are copied out first and then passed to hknyzm.qmcenq together with
            // the offset and length of the bytes that follow them.
            if (this.pmnbwe > 0)
            {
                byte[] prefix = new byte[this.pmnbwe];
                Array.Copy(data, prefix, this.pmnbwe);
                hknyzm.qmcenq(data, prefix, this.pmnbwe, data.Length - this.pmnbwe);
            }
            hknzbk reader = new hknzbk(new MemoryStream(data));
            try
            {
                // Moves the reader past the prefix so that the first kind code is read from just
                // after it.
                reader.rslhvw(this.pmnbwe);
                // A starting entry collects records that arrive before any summary. Because
                // pending is true, the first record processed adds it to the list. If that first
                // record is a summary, the summary's new entry is added instead and the starting
                // entry is discarded.
                hknyys entry = new hknyys(text);
                bool pending = true;
                int kind = (int)reader.rslhvu(hkocwy.eudxrm(5));
                while (kind != 0)
                {
                    bool stop = false;
                    switch (kind)
                    {
                        // Kinds 1, 9 and 14 each start a new entry and mark it pending. Every
                        // other kind adds data to the current entry.
                        case 1:
                            entry = new hknyys(text);
                            this.ReadSummary(entry, reader);
                            pending = true;
                            break;
                        case 2:
                            this.ReadFullName(entry, reader);
                            break;
                        case 3:
                            this.ReadOwner(entry, reader);
                            break;
                        case 4:
                            this.ReadOrganization(entry, reader);
                            break;
                        case 5:
                            this.ReadTag(entry, reader);
                            break;
                        case 6:
                            this.ReadReference(entry, reader);
                            break;
                        case 7:
                            this.ReadAttachment(entry, reader);
                            break;
                        case 8:
                            this.ReadItem(entry, reader);
                            break;
                        // Kind 9 reads a legacy summary followed at once by a full name, then ends
                        // the loop without reading another kind code.
                        case 9:
                            entry = new hknyys(text);
                            this.ReadLegacySummary(entry, reader);
                            pending = true;
                            stop = true;
                            this.ReadFullName(entry, reader);
                            break;
                        case 10:
                            this.ReadExtendedOwner(entry, reader);
                            break;
                        case 11:
                            this.ReadExtendedItem(entry, reader);
                            break;
                        case 12:
                            this.ReadName(entry, reader);
                            break;
                        case 13:
                            this.ReadAlgorithm(entry, reader);
                            break;
                        case 14:
                            entry = new hknyys(text);
                            this.ReadExtendedSummary(entry, reader);
                            pending = true;
                            break;
                        // Any kind above 14 aborts the parse with hknytt.
                        default:
                            throw new hknytt(hknzax.oljmlf);
                    }
                    // Adds a new entry once, on the same pass that created it, so later records
                    // that fill it in do not add it again.
                    if (pending)
                    {
                        list.Add(entry);
                        pending = false;
                    }
                    if (stop)
                    {
                        break;
                    }
                    kind = (int)reader.rslhvu(hkocwy.eudxrm(5));
                }
                // ReadSignature returns the stream position where the signature starts.
                // Subtracting the prefix length gives the size of the record section. For example,
                // a prefix of 4 and a signature starting at 120 give 116 bytes, copied from offset
                // 4.
                int length = this.ReadSignature(entry, reader) - this.pmnbwe;
                this.signedData = new byte[length];
                Array.Copy(data, this.pmnbwe, this.signedData, 0, length);
            }
            finally
            {
                if (reader != null)
                {
                    ((IDisposable)reader).Dispose();
                }
            }
        }

        private void ReadSummary(hknyys entry, hknzbk reader)
        {
            // Each bit test below guards one read, and the reads run in this order of bits, so the
            // stream layout is fixed. A missing bit simply leaves that field unset.
            int mask = (int)reader.rslhvu(hkocwy.eudxrm(5));
            if (IsFieldPresent(mask, hkocwy.eudxrm(1)))
            {
                entry.xdhnxu = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(0)))
            {
                entry.xdhnxw = new DateTime?(reader.rslhwc());
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(3)))
            {
                entry.xdhnxx = new DateTime?(reader.rslhwc());
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(4)))
            {
                entry.xdhnxv = reader.rslhwa();
            }
        }

        /// <summary>
        /// Same layout as ReadSummary, but the mask is read with a different argument, and one
        /// extra date can follow, stored in xdhnxy.
        /// </summary>
        private void ReadExtendedSummary(hknyys entry, hknzbk reader)
        {
            int mask = (int)reader.rslhvu(hkocwy.eudxrm(11));
            if (IsFieldPresent(mask, hkocwy.eudxrm(1)))
            {
                entry.xdhnxu = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(0)))
            {
                entry.xdhnxw = new DateTime?(reader.rslhwc());
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(3)))
            {
                entry.xdhnxx = new DateTime?(reader.rslhwc());
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(4)))
            {
                entry.xdhnxv = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(5)))
            {
                entry.xdhnxy = new DateTime?(reader.rslhwc());
            }
        }

        /// <summary>
        /// Differs from ReadSummary: xdhnxu comes from a number turned into a string, the date is
        /// read by rslhwb into xdhnxx, and the third bit adds an hknyym item carrying a count to
        /// xdhnyf.
        /// </summary>
        private void ReadLegacySummary(hknyys entry, hknzbk reader)
        {
            int mask = (int)reader.rslhvu(hkocwy.eudxrm(5));
            if (IsFieldPresent(mask, hkocwy.eudxrm(1)))
            {
                entry.xdhnxu = reader.rslhwd().ToString();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(0)))
            {
                entry.xdhnxx = new DateTime?(reader.rslhwb());
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(3)))
            {
                hknyym count = new hknyym();
                count.gldyuk = new int?((int)reader.rslhwd());
                entry.xdhnyf.Add(count);
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(4)))
            {
                entry.xdhnxv = reader.rslhwa();
            }
        }

        /// <summary>
        /// All four strings are always read, even when the resulting name turns out empty, so the
        /// stream stays lined up with the next record.
        /// </summary>
        private void ReadFullName(hknyys entry, hknzbk reader)
        {
            string first = reader.rslhwa();
            string second = reader.rslhwa();
            hknzbb name = new hknzbb(first, second)
            {
                tacdmt = reader.rslhwa(),
                tacdmv = reader.rslhwa()
            };
            string text = name.ToString();
            if (!string.IsNullOrEmpty(text))
            {
                entry.xdhnyb.Add(text);
            }
        }

        /// <summary>
        /// The mask is read before the one required string, and the optional parts follow in bit
        /// order.
        /// </summary>
        private void ReadName(hknyys entry, hknzbk reader)
        {
            int mask = (int)reader.rslhvu(hkocwy.eudxrm(4));
            hknzbb name = new hknzbb(reader.rslhwa());
            if (IsFieldPresent(mask, hkocwy.eudxrm(1)))
            {
                name.tacdmu = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(0)))
            {
                name.tacdmt = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(3)))
            {
                name.tacdmv = reader.rslhwa();
            }
            string text = name.ToString();
            if (!string.IsNullOrEmpty(text))
            {
                entry.xdhnyb.Add(text);
            }
        }

        /// <summary>
        /// Assigns the owner rather than adding it, so a later owner record for the same entry
        /// replaces this one.
        /// </summary>
        private void ReadOwner(hknyys entry, hknzbk reader)
        {
            int mask = (int)reader.rslhvu(hkocwy.eudxrm(5));
            hknzau owner = new hknzau();
            if (IsFieldPresent(mask, hkocwy.eudxrm(1)))
            {
                owner.cgxvdu = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(0)))
            {
                owner.Name = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(3)))
            {
                owner.cgxvdx = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(4)))
            {
                owner.cgxvdv = reader.rslhwa();
            }
            entry.xdhnxz = owner;
        }

        /// <summary>
        /// Reads the same four fields as ReadOwner from a mask read with a different argument, then
        /// up to two more: a string into cgxvdw and a byte array into cgxvdy.
        /// </summary>
        private void ReadExtendedOwner(hknyys entry, hknzbk reader)
        {
            int mask = (int)reader.rslhvu(hkocwy.eudxrm(8));
            hknzau owner = new hknzau();
            if (IsFieldPresent(mask, hkocwy.eudxrm(1)))
            {
                owner.cgxvdu = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(0)))
            {
                owner.Name = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(3)))
            {
                owner.cgxvdx = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(4)))
            {
                owner.cgxvdv = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(5)))
            {
                owner.cgxvdw = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(2)))
            {
                owner.cgxvdy = reader.rslhwe();
            }
            entry.xdhnxz = owner;
        }

        /// <summary>
        /// Reads up to six optional strings. As with owners, a later organization record for the
        /// entry replaces an earlier one.
        /// </summary>
        private void ReadOrganization(hknyys entry, hknzbk reader)
        {
            int mask = (int)reader.rslhvu(hkocwy.eudxrm(8));
            hknzay organization = new hknzay();
            if (IsFieldPresent(mask, hkocwy.eudxrm(1)))
            {
                organization.jsbkwi = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(0)))
            {
                organization.Name = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(3)))
            {
                organization.jsbkwj = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(4)))
            {
                organization.jsbkwk = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(5)))
            {
                organization.jsbkwl = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(2)))
            {
                organization.jsbkwm = reader.rslhwa();
            }
            entry.xdhnya = organization;
        }

        /// <summary>
        /// A null or empty tag is read and dropped.
        /// </summary>
        private void ReadTag(hknyys entry, hknzbk reader)
        {
            string text = reader.rslhwa();
            if (!string.IsNullOrEmpty(text))
            {
                entry.xdhnyc.Add(text);
            }
        }

        /// <summary>
        /// The description and name are optional, with the name defaulting to an empty string. The
        /// content bytes are always read and decoded as UTF-8. The reference object comes from the
        /// registry when there is one, otherwise it is created directly.
        /// </summary>
        private void ReadReference(hknyys entry, hknzbk reader)
        {
            int mask = (int)reader.rslhvu(hkocwy.eudxrm(3));
            string description = null;
            if (IsFieldPresent(mask, hkocwy.eudxrm(1)))
            {
                description = reader.rslhwa();
            }
            string name = string.Empty;
            if (IsFieldPresent(mask, hkocwy.eudxrm(0)))
            {
                name = reader.rslhwa();
            }
            byte[] content = reader.rslhwe();
            string value = Encoding.UTF8.GetString(content, 0, content.Length);
            hknzan reference;
            if (this.registry != null)
            {
                reference = this.registry.xlqdrk(name);
            }
            else
            {
                reference = new hknzan(name);
            }
            reference.exmrco = value;
            reference.ukjdfo = description;
            entry.xdhnye.Add(reference);
        }

        private void ReadAttachment(hknyys entry, hknzbk reader)
        {
            // The mask comes first, then the name, which is always present, then the optional
            // fields in bit order. The name is read before the optional fields because it is
            // needed to get the attachment object from the registry.
            int mask = (int)reader.rslhvu(hkocwy.eudxrm(2));
            string name = reader.rslhwa();
            hknzam attachment = null;
            if (this.registry != null)
            {
                attachment = this.registry.xlqdrj(name);
            }
            else
            {
                attachment = new hknzam(name);
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(1)))
            {
                attachment.ukjdfo = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(0)))
            {
                attachment.ukjdfp = new DateTime?(reader.rslhwc());
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(3)))
            {
                attachment.pxjcns = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(4)))
            {
                attachment.pxjcnu = reader.rslhwe();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(5)))
            {
                attachment.pxjcnt = reader.rslhwe();
            }
            entry.xdhnyd.Add(attachment);
        }

        /// <summary>
        /// Kinds 1 to 7 each pick an item reader; any other kind adds no item.
        /// </summary>
        private void ReadItem(hknyys entry, hknzbk reader)
        {
            int kind = (int)reader.rslhvu(hkocwy.eudxrm(4));
            hknyyh item = null;
            switch (kind)
            {
                case 1:
                    item = this.ReadTextItem(reader);
                    break;
                case 2:
                    item = this.ReadPairItem(reader);
                    break;
                case 3:
                    item = this.ReadDataItem(reader);
                    break;
                case 4:
                    item = this.ReadCountItem(reader);
                    break;
                case 5:
                    item = this.ReadFlagItem(reader);
                    break;
                case 6:
                    item = this.ReadExtendedFlagItem(reader);
                    break;
                case 7:
                    item = this.ReadCustomItem(reader);
                    break;
            }
            if (item != null)
            {
                entry.xdhnyf.Add(item);
            }
        }

        /// <summary>
        /// Uses the same dispatch as ReadItem; it is reached through record kind 11 instead of kind
        /// 8.
        /// </summary>
        private void ReadExtendedItem(hknyys entry, hknzbk reader)
        {
            int kind = (int)reader.rslhvu(hkocwy.eudxrm(4));
            hknyyh item = null;
            switch (kind)
            {
                case 1:
                    item = this.ReadTextItem(reader);
                    break;
                case 2:
                    item = this.ReadPairItem(reader);
                    break;
                case 3:
                    item = this.ReadDataItem(reader);
                    break;
                case 4:
                    item = this.ReadCountItem(reader);
                    break;
                case 5:
                    item = this.ReadFlagItem(reader);
                    break;
                case 6:
                    item = this.ReadExtendedFlagItem(reader);
                    break;
                case 7:
                    item = this.ReadCustomItem(reader);
                    break;
            }
            if (item != null)
            {
                entry.xdhnyf.Add(item);
            }
        }

        /// <summary>
        /// In each item reader, the first bit tested means a shared header comes next, and the
        /// later bits guard that item's own fields.
        /// </summary>
        private hknyyh ReadTextItem(hknzbk reader)
        {
            hknyyj item = new hknyyj();
            int mask = (int)reader.rslhvu(hkocwy.eudxrm(4));
            if (IsFieldPresent(mask, hkocwy.eudxrm(1)))
            {
                this.ReadItemHeader(reader, item);
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(0)))
            {
                item.hexawd = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(3)))
            {
                item.hexawe = reader.rslhwa();
            }
            return item;
        }

        private hknyyh ReadPairItem(hknzbk reader)
        {
            hknyyk item = new hknyyk();
            int mask = (int)reader.rslhvu(hkocwy.eudxrm(4));
            if (IsFieldPresent(mask, hkocwy.eudxrm(1)))
            {
                this.ReadItemHeader(reader, item);
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(0)))
            {
                item.ogaajd = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(3)))
            {
                item.ogaaje = reader.rslhwa();
            }
            return item;
        }

        private hknyyh ReadDataItem(hknzbk reader)
        {
            hknyyl item = new hknyyl();
            int mask = (int)reader.rslhvu(hkocwy.eudxrm(4));
            if (IsFieldPresent(mask, hkocwy.eudxrm(1)))
            {
                this.ReadItemHeader(reader, item);
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(0)))
            {
                item.csjojy = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(3)))
            {
                item.csjojz = reader.rslhwe();
            }
            return item;
        }

        /// <summary>
        /// Reads up to three counts, a duration built from a tick count, and a string. The mask
        /// here is read with a wider argument than in the other item readers.
        /// </summary>
        private hknyyh ReadCountItem(hknzbk reader)
        {
            hknyym item = new hknyym();
            int mask = (int)reader.rslhvu(hkocwy.eudxrm(8));
            if (IsFieldPresent(mask, hkocwy.eudxrm(1)))
            {
                this.ReadItemHeader(reader, item);
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(0)))
            {
                item.gldyuk = new int?((int)reader.rslhwd());
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(3)))
            {
                item.gldyum = new int?((int)reader.rslhwd());
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(4)))
            {
                item.gldyul = new int?((int)reader.rslhwd());
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(5)))
            {
                item.gldyuo = new TimeSpan?(TimeSpan.FromTicks(reader.rslhvy()));
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(2)))
            {
                item.gldyup = reader.rslhwa();
            }
            return item;
        }

        private hknyyh ReadFlagItem(hknzbk reader)
        {
            hknyyn item = new hknyyn();
            int mask = (int)reader.rslhvu(hkocwy.eudxrm(4));
            if (IsFieldPresent(mask, hkocwy.eudxrm(1)))
            {
                this.ReadItemHeader(reader, item);
            }
            // One of two preset strings is stored in ymkayu, chosen by the boolean that is read.
            if (IsFieldPresent(mask, hkocwy.eudxrm(0)))
            {
                item.ymkayu = ((!reader.rslhvt()) ? hknzkg.nwhvvs(hkocxb.eudxrw("֭ګ۶۽ࣺࢨࢯ࢟ठश", 62596), hkocwy.eudxrm(1059)) : hknzkg.nwhvvs(hkocxb.eudxrw("֭ګ۶۽ࣺࢨࢯ࢟ठश", 60914), hkocwy.eudxrm(1060)));
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(3)))
            {
                item.ymkayw = new bool?(reader.rslhvt());
            }
            return item;
        }

        /// <summary>
        /// Like ReadFlagItem, with one more optional string stored in ymkayv.
        /// </summary>
        private hknyyh ReadExtendedFlagItem(hknzbk reader)
        {
            hknyyn item = new hknyyn();
            int mask = (int)reader.rslhvu(hkocwy.eudxrm(5));
            if (IsFieldPresent(mask, hkocwy.eudxrm(1)))
            {
                this.ReadItemHeader(reader, item);
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(0)))
            {
                item.ymkayu = ((!reader.rslhvt()) ? hknzkg.nwhvvs(hkocxb.eudxrw("֭ګ۶۽ࣺࢨࢯ࢟ठش", 58148), hkocwy.eudxrm(1061)) : hknzkg.nwhvvs(hkocxb.eudxrw("֭ګ۶۽ࣺࢨࢯ࢟ठش", 60662), hkocwy.eudxrm(1062)));
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(3)))
            {
                item.ymkayw = new bool?(reader.rslhvt());
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(4)))
            {
                item.ymkayv = reader.rslhwa();
            }
            return item;
        }

        /// <summary>
        /// Requires a non-empty name, which is resolved through the registry. An empty name or an
        /// unknown name throws hknytt. Only items that are hknzat read a length-prefixed block of
        /// settings; other items read nothing beyond their name.
        /// </summary>
        private hknyyh ReadCustomItem(hknzbk reader)
        {
            string name = reader.rslhwa();
            if (name.Length == 0)
            {
                throw new hknytt(hknzax.wljkgx);
            }
            hknyyh item = this.registry.xlqdri(name);
            if (item == null)
            {
                throw new hknytt(string.Format(hknzkg.nwhvvs(hkocxb.eudxrw("", 58138), hkocwy.eudxrm(1063)), name));
            }
            hknzat configurable = item as hknzat;
            if (configurable != null)
            {
                int length = reader.rslhvx();
                // A length of zero or less means no settings block, and yajcos is not called.
                if (length > 0)
                {
                    reader.rslhvs();
                    BinaryReader binaryReader = new BinaryReader(new MemoryStream(reader.rslhvw(length)));
                    try
                    {
                        configurable.yajcos(binaryReader);
                    }
                    finally
                    {
                        if (binaryReader != null)
                        {
                            ((IDisposable)binaryReader).Dispose();
                        }
                    }
                }
            }
            return item;
        }

        /// <summary>
        /// The value guarded by the second bit test is read and discarded. The read still has to
        /// happen so that the following date is read from the right place.
        /// </summary>
        private void ReadItemHeader(hknzbk reader, hknyyh item)
        {
            int mask = (int)reader.rslhvu(hkocwy.eudxrm(4));
            if (IsFieldPresent(mask, hkocwy.eudxrm(1)))
            {
                item.ukjdfo = reader.rslhwa();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(0)))
            {
                reader.rslhvt();
            }
            if (IsFieldPresent(mask, hkocwy.eudxrm(3)))
            {
                item.ukjdfp = new DateTime?(reader.rslhwc());
            }
        }

        /// <summary>
        /// Reuses the current algorithm only if its yvwshe matches the name; otherwise it asks the
        /// registry. If neither gives a match, it throws NotSupportedException with the name.
        /// </summary>
        private void ReadAlgorithm(hknyys entry, hknzbk reader)
        {
            string name = reader.rslhwa();
            hknywc candidate = this.pmnbvz;
            if (candidate != null && candidate.yvwshe != name)
            {
                candidate = null;
            }
            if (candidate == null)
            {
                candidate = this.FindAlgorithm(name);
            }
            if (candidate == null)
            {
                throw new NotSupportedException(string.Format(hknzkg.nwhvvs(hkocxb.eudxrw("֗ەյֱֳֳ֣֤֜֔֯֬֗ֆֳֵֆּ֑֖֘ֆ֜െⅽ⅞⇻⅕∾െ", 58074), hkocwy.eudxrm(1064)), name));
            }
            ConfigureAlgorithm(candidate, reader);
            this.algorithm = candidate;
        }

        /// <summary>
        /// Settings bytes are read from the stream only when the algorithm is hknzat. For any other
        /// algorithm, nothing more is read for this record.
        /// </summary>
        private static void ConfigureAlgorithm(hknywc algorithm, hknzbk reader)
        {
            hknzat configurable = algorithm as hknzat;
            if (configurable != null)
            {
                byte[] settings = reader.rslhwe();
                if (settings.Length != 0)
                {
                    reader.rslhvs();
                    BinaryReader binaryReader = new BinaryReader(new MemoryStream(settings));
                    try
                    {
                        configurable.yajcos(binaryReader);
                    }
                    finally
                    {
                        if (binaryReader != null)
                        {
                            ((IDisposable)binaryReader).Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when there is no registry, which makes ReadAlgorithm throw
        /// NotSupportedException.
        /// </summary>
        private hknywc FindAlgorithm(string name)
        {
            hknywc result;
            if (this.registry == null)
            {
                result = null;
            }
            else
            {
                result = this.registry.wjfklt(name);
            }
            return result;
        }

        /// <summary>
        /// The position is taken after rslhvs and before the signature bytes are read, so it marks
        /// where the signed data ends.
        /// </summary>
        private int ReadSignature(hknyys entry, hknzbk reader)
        {
            reader.rslhvs();
            int position = (int)reader.ccumov.Position;
            this.signature = reader.rslhwe();
            return position;
        }

        /// <summary>
        /// Shift binds tighter than bitwise AND, so this tests mask &amp; (1 &lt;&lt; bit). For
        /// example, mask 0b1010 with bit 1 gives 2, so true, and with bit 0 gives false. C# uses
        /// only the low five bits of the shift count, so bit 32 tests the same bit as bit 0.
        /// </summary>
        private static bool IsFieldPresent(int mask, int bit)
        {
            return (mask & 1 << bit) != 0;
        }
    }
}
