/*
 * Parses and re-emits nested blocks of records. Each constructor pulls records from an hkocid
 * reader in a fixed order. The type code from enxmrv decides whether an optional record or
 * sub-block is present, and enxmrr takes it. Nested blocks are built recursively with this as
 * parent. Each ysnxnb override writes the held records back through hkocgo.yxhltr in the same
 * order, with hkoccx.wwebxq after the header and hkocec.wwebxq at the end, where most constructors
 * read and drop a record. Read order and write order must match field for field, or a round trip
 * reorders the stream.
 */
namespace IronXL.Extensions
{
    /// <summary>
    /// A block made of a header, an optional hkocfv record, an optional hkocgu block, a mandatory
    /// hkocgv content block and an optional hkocha block; the header can come from the caller.
    /// </summary>
    internal sealed class hkoche : hkocgx
    {
        private readonly hkoccu header;

        private readonly hkocfv optionalRecord;

        private readonly hkocgu firstBlock;

        private readonly hkocgv contentBlock;

        private readonly hkocha trailingBlock;
        public hkoccu jhwnmu
            => header;
        public hkoche(hkocid reader, hkocgx parent, hkoccu headerRecord)
                : base(hkocxb.eudxrw("", 63056), parent)
        {
            // With no header passed in, the block reads its own header and drops the record after
            // it. With one passed in, neither is read, so the reader must already stand past both.
            if (headerRecord == null)
            {
                header = (hkoccu)reader.enxmrr();
                reader.enxmrr();
            }
            else
            {
                this.header = headerRecord;
            }
            // Optional parts are tested only in this order. A type code that appears out of this
            // order is not taken here and is left to the hkocgv content block or the closing read.
            if (reader.enxmrv() == hkocwy.eudxrm(3641))
            {
                optionalRecord = (hkocfv)reader.enxmrr();
            }
            if (reader.enxmrv() == hkocwy.eudxrm(3642))
            {
                firstBlock = new hkocgu(reader, this);
            }
            // The content block is built unconditionally and consumes whatever records its own
            // constructor expects.
            contentBlock = new hkocgv(reader, this);
            if (reader.enxmrv() == hkocwy.eudxrm(3568))
            {
                trailingBlock = new hkocha(reader, this);
            }
            // Drops the closing record; ysnxnb writes hkocec.wwebxq in its place.
            reader.enxmrr();
        }
        /// <summary>
        /// Writes the fields in constructor order, skipping null fields so that absent optional
        /// parts stay absent in the output.
        /// </summary>
        public override void ysnxnb(hkocgo writer)
        {
            writer.yxhltr(header);
            writer.yxhltr(hkoccx.wwebxq);
            if (optionalRecord != null)
            {
                writer.yxhltr(optionalRecord);
            }
            if (firstBlock != null)
            {
                firstBlock.ysnxnb(writer);
            }
            contentBlock.ysnxnb(writer);
            if (trailingBlock != null)
            {
                trailingBlock.ysnxnb(writer);
            }
            // The base uiuuwe runs after every child block and just before the closing
            // hkocec.wwebxq.
            uiuuwe(writer);
            writer.yxhltr(hkocec.wwebxq);
        }
    }
    /// <summary>
    /// Reads a header and a properties record, then key/value pairs while the type code matches,
    /// then a footer.
    /// </summary>
    internal sealed class hkochf : hkocgx
    {
        private readonly hkocei header;

        private readonly hkocdk properties;

        private readonly hkocdg footer;

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a key already present, so a repeated key
        /// aborts the constructor. A null value marks a key with no hkocee record after it.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<hkobyb, hkocee> entries = new System.Collections.Generic.Dictionary<hkobyb, hkocee>();
        public hkochf(hkocid reader, hkocgx parent)
                : base(hkocxb.eudxrw("", 57899), parent)
        {
            header = (hkocei)reader.enxmrr();
            properties = (hkocdk)reader.enxmrr();
            // Zero pairs are allowed: the footer is read as soon as the type code differs.
            while (reader.enxmrv() == hkocwy.eudxrm(46))
            {
                hkobyb key = (hkobyb)reader.enxmrr();
                hkocee value = (reader.enxmrv() == hkocwy.eudxrm(3611)) ? ((hkocee)reader.enxmrr()) : null;
                entries.Add(key, value);
            }
            footer = (hkocdg)reader.enxmrr();
        }
        /// <summary>
        /// Maps an int to a fixed result. The switch subtracts a constant offset and returns one
        /// literal per listed case; any other value takes the default branch.
        /// </summary>
        internal static int slgehi(int value)
        {
            int num = value;
            switch (num - (unchecked((-140843478 ^ 404481909) + 276758457) >> 3))
            {
                case 4:
                    return unchecked(-~(166473141 - 413695991 + 247222798));
                case 0:
                    return (437303832 ^ -437303920) >> 3;
                case 3:
                    return ~unchecked(-507830825 - -507830883);
                case 8:
                    return unchecked(~(-1049088307 - -634772302) - 414316064);
                case 6:
                    return unchecked(-((1335643968 >> 5) - 41738873));
                case 2:
                    return unchecked((1037002374 ^ -484015267) + 63626062 - -491470538);
                case 9:
                    return ~unchecked(153852697 - 153852691);
                case 16:
                    return unchecked(-1222269656 + 630474682 ^ 591794951);
                case 15:
                    return unchecked(-(-(611968791 + -596326815) ^ -15641966));
                case 17:
                    return unchecked(-((14265620 ^ 220165004) + -231136536 << 3)) >> 7;
                case 19:
                    return unchecked(-6);
                default:
                    return unchecked(-(519169032 ^ 519169033));
            }
        }
    }
    /// <summary>
    /// A block with a header, one dropped record, two mandatory records, then an optional hkochh
    /// child and an optional hkochn block.
    /// </summary>
    internal sealed class hkochg : hkocgx
    {
        private readonly hkoceh header;

        private readonly hkocen primaryRecord;

        private readonly hkoccl secondaryRecord;

        private readonly hkochh childBlock;

        private readonly hkochn trailingBlock;
        public hkochg(hkocid reader, hkocgx parent)
                : base(hkocxb.eudxrw("", 61373), parent)
        {
            header = (hkoceh)reader.enxmrr();
            // Drops a record whose slot ysnxnb fills with hkoccx.wwebxq.
            reader.enxmrr();
            primaryRecord = (hkocen)reader.enxmrr();
            secondaryRecord = (hkoccl)reader.enxmrr();
            // hkochh reads its own header as the record carrying this same type code, and takes an
            // extra header only if a second such record follows.
            if (reader.enxmrv() == hkocwy.eudxrm(3613))
            {
                childBlock = new hkochh(reader, this);
            }
            if (reader.enxmrv() == hkocwy.eudxrm(3637))
            {
                trailingBlock = new hkochn(reader, this);
            }
            // Drops the closing record, which is rewritten as hkocec.wwebxq.
            reader.enxmrr();
        }
        public override void ysnxnb(hkocgo writer)
        {
            writer.yxhltr(header);
            writer.yxhltr(hkoccx.wwebxq);
            writer.yxhltr(primaryRecord);
            writer.yxhltr(secondaryRecord);
            if (childBlock != null)
            {
                childBlock.ysnxnb(writer);
            }
            if (trailingBlock != null)
            {
                trailingBlock.ysnxnb(writer);
            }
            uiuuwe(writer);
            writer.yxhltr(hkocec.wwebxq);
        }
        /// <summary>
        /// The result depends only on hkocwy.eudxrm(1); the value read from lhsriu is discarded.
        /// </summary>
        protected override bool uiuuwf()
        {
            _ = lhsriu;
            return hkocwy.eudxrm(1) != 0;
        }
    }
    /// <summary>
    /// Unlike its siblings, this block drops no opening record, reads no closing record and never
    /// calls uiuuwe.
    /// </summary>
    internal sealed class hkochh : hkocgx
    {
        private readonly hkocej header;

        private readonly hkocej additionalHeader;

        private readonly hkocet footerRecord;

        private readonly System.Collections.Generic.List<hkobwt> items = new System.Collections.Generic.List<hkobwt>();
        public hkochh(hkocid reader, hkocgx parent)
                : base(hkocxb.eudxrw("", 60588), parent)
        {
            header = (hkocej)reader.enxmrr();
            // recordType is refreshed after the extra header so the item test sees the record that
            // follows it. For example, a run of codes 3613, 3613, 7, 7 yields a header, an
            // additional header and two items.
            int recordType = reader.enxmrv();
            if (recordType == hkocwy.eudxrm(3613))
            {
                additionalHeader = (hkocej)reader.enxmrr();
                recordType = reader.enxmrv();
            }
            // The outer test only gates entry. The loop re-tests the live type code on every pass,
            // so items stop at the first other code.
            if (recordType == hkocwy.eudxrm(7))
            {
                while (reader.enxmrv() == hkocwy.eudxrm(7))
                {
                    items.Add((hkobwt)reader.enxmrr());
                }
            }
            // The footer is a three-record group of which only the middle record is kept. The
            // outer two are rewritten on output as hkoccx.wwebxq and hkocec.wwebxq.
            if (reader.enxmrv() == hkocwy.eudxrm(2645))
            {
                reader.enxmrr();
                footerRecord = (hkocet)reader.enxmrr();
                reader.enxmrr();
            }
        }
        public override void ysnxnb(hkocgo writer)
        {
            writer.yxhltr(header);
            if (additionalHeader != null)
            {
                writer.yxhltr(additionalHeader);
            }
            foreach (hkobwt current in items)
            {
                writer.yxhltr(current);
            }
            if (footerRecord != null)
            {
                writer.yxhltr(hkoccx.wwebxq);
                writer.yxhltr(footerRecord);
                writer.yxhltr(hkocec.wwebxq);
            }
        }
    }
    /// <summary>
    /// Always takes its header from the caller and reads neither the header nor an opening record,
    /// yet ysnxnb still writes hkoccx.wwebxq after the header.
    /// </summary>
    internal sealed class hkochi : hkocgx
    {
        private readonly hkoccu header;

        private readonly hkocdc optionalRecord;

        private readonly hkoccp mainRecord;

        private readonly hkocdb extraRecord;

        private readonly hkocgv contentBlock;

        private readonly System.Collections.Generic.List<hkocha> blocks = new System.Collections.Generic.List<hkocha>();
        public hkochi(hkocid reader, hkocgx parent, hkoccu headerRecord)
                : base(hkocxb.eudxrw("", 63424), parent)
        {
            header = headerRecord;
            // The hkocdc record is optional, but the hkoccp record after it is read
            // unconditionally.
            if (reader.enxmrv() == hkocwy.eudxrm(3572))
            {
                optionalRecord = (hkocdc)reader.enxmrr();
            }
            mainRecord = (hkoccp)reader.enxmrr();
            if (reader.enxmrv() == hkocwy.eudxrm(3589))
            {
                extraRecord = (hkocdb)reader.enxmrr();
            }
            contentBlock = new hkocgv(reader, this);
            // Any number of hkocha blocks, including none, follow the content block. hkoche and
            // hkochk take at most one.
            while (reader.enxmrv() == hkocwy.eudxrm(3568))
            {
                blocks.Add(new hkocha(reader, this));
            }
            // Drops the closing record, which ysnxnb rewrites as hkocec.wwebxq.
            reader.enxmrr();
        }
        public override void ysnxnb(hkocgo writer)
        {
            writer.yxhltr(header);
            writer.yxhltr(hkoccx.wwebxq);
            if (optionalRecord != null)
            {
                writer.yxhltr(optionalRecord);
            }
            writer.yxhltr(mainRecord);
            if (extraRecord != null)
            {
                // uiuuwd runs only when extraRecord exists, directly before it is written.
                uiuuwd(writer);
                writer.yxhltr(extraRecord);
            }
            contentBlock.ysnxnb(writer);
            foreach (hkocha current in blocks)
            {
                current.ysnxnb(writer);
            }
            uiuuwe(writer);
            writer.yxhltr(hkocec.wwebxq);
        }
    }
    /// <summary>
    /// Reads a header, drops one record, then reads properties and an unconditional hkocgr block.
    /// Optional hkochg, hkocdo, hkochp and hkocha parts follow, tested only in that fixed order.
    /// </summary>
    internal sealed class hkochj : hkocgx
    {
        private readonly hkocem header;

        private readonly hkocez properties;

        private readonly hkocgr firstBlock;

        private readonly hkochg nestedBlock;

        private readonly hkocdo optionalRecord;

        private readonly hkochp extraBlock;

        private readonly hkocha trailingBlock;
        public hkochj(hkocid reader, hkocgx parent)
                : base(hkocxb.eudxrw("", 61324), parent)
        {
            header = (hkocem)reader.enxmrr();
            // The dropped record's position is filled on write by hkoccx.wwebxq.
            reader.enxmrr();
            properties = (hkocez)reader.enxmrr();
            firstBlock = new hkocgr(reader, this);
            if (reader.enxmrv() == hkocwy.eudxrm(3612))
            {
                nestedBlock = new hkochg(reader, this);
            }
            if (reader.enxmrv() == hkocwy.eudxrm(3602))
            {
                optionalRecord = (hkocdo)reader.enxmrr();
            }
            if (reader.enxmrv() == hkocwy.eudxrm(3640))
            {
                extraBlock = new hkochp(reader, this);
            }
            if (reader.enxmrv() == hkocwy.eudxrm(3568))
            {
                trailingBlock = new hkocha(reader, this);
            }
            // Drops the closing record, which is replaced by hkocec.wwebxq on write.
            reader.enxmrr();
        }
        /// <summary>
        /// Writes properties and firstBlock unconditionally; each optional part is written only
        /// when its constructor found it.
        /// </summary>
        public override void ysnxnb(hkocgo writer)
        {
            writer.yxhltr(header);
            writer.yxhltr(hkoccx.wwebxq);
            writer.yxhltr(properties);
            firstBlock.ysnxnb(writer);
            if (nestedBlock != null)
            {
                nestedBlock.ysnxnb(writer);
            }
            if (optionalRecord != null)
            {
                writer.yxhltr(optionalRecord);
            }
            if (extraBlock != null)
            {
                extraBlock.ysnxnb(writer);
            }
            if (trailingBlock != null)
            {
                trailingBlock.ysnxnb(writer);
            }
            uiuuwe(writer);
            writer.yxhltr(hkocec.wwebxq);
        }
    }
    /// <summary>
    /// Same shape as hkoche, except that it always reads its own header and has an optional hkocdc
    /// record in place of the hkocfv and hkocgu parts.
    /// </summary>
    internal sealed class hkochk : hkocgx
    {
        private readonly hkoccu header;

        private readonly hkocdc optionalRecord;

        private readonly hkocgv contentBlock;

        private readonly hkocha trailingBlock;
        public hkochk(hkocid reader, hkocgx parent)
                : base(hkocxb.eudxrw("", 62895), parent)
        {
            header = (hkoccu)reader.enxmrr();
            // Drops the record after the header; ysnxnb emits hkoccx.wwebxq there.
            reader.enxmrr();
            if (reader.enxmrv() == hkocwy.eudxrm(3572))
            {
                optionalRecord = (hkocdc)reader.enxmrr();
            }
            contentBlock = new hkocgv(reader, this);
            if (reader.enxmrv() == hkocwy.eudxrm(3568))
            {
                trailingBlock = new hkocha(reader, this);
            }
            // Drops the closing record, which ysnxnb rewrites as hkocec.wwebxq.
            reader.enxmrr();
        }
        public override void ysnxnb(hkocgo writer)
        {
            writer.yxhltr(header);
            writer.yxhltr(hkoccx.wwebxq);
            if (optionalRecord != null)
            {
                writer.yxhltr(optionalRecord);
            }
            contentBlock.ysnxnb(writer);
            if (trailingBlock != null)
            {
                trailingBlock.ysnxnb(writer);
            }
            uiuuwe(writer);
            writer.yxhltr(hkocec.wwebxq);
        }
    }
}
