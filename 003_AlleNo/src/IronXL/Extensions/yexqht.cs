/*
 * Reads one nested section of records from a yexqja reader in a fixed order, and writes it back
 * through a yexqhl writer in that same order. The constructor casts required records taken
 * directly from aaph(). It compares reader.nnthjx() with yexryu.qobowp values to decide whether
 * each optional part is present and how far each repeated part runs. Nested parts are built by
 * their own constructors from the same reader, so the order of the steps fixes which records each
 * part receives. yfptvl replays the stored parts and writes yexqdu.yrnijx and yexqez.yrnijx where
 * the constructor dropped two records.
 */
namespace IronXL.Extensions
{
    internal sealed class yexqht : yexqhu
    {
        /// <summary>
        /// The record fields are cast from aaph() and the block fields are built by their own
        /// constructors. An optional field stays null when its part is absent, and yfptvl skips it.
        /// </summary>
        private yexqef _startRecord;

        private yexqaz _firstRecord;

        private yexqfu _secondRecord;

        private yexqid _optionalBlock;

        private yexqgo _middleRecord;

        private yexqdn _afterGroupRecord;

        private yexqhq _primaryBlock;

        private yexqhq _secondaryBlock;

        private yexqej _optionalRecord;

        private yexqhy _extraBlock;

        private yexqhx _firstTrailingBlock;

        private yexqim _tailBlock;

        /// <summary>
        /// Lists start empty and are never null, so a part with no matching records yields an empty
        /// list and yfptvl's loops simply write nothing.
        /// </summary>
        private System.Collections.Generic.List<yexqic> _leadingItems = new System.Collections.Generic.List<yexqic>();

        private System.Collections.Generic.List<yexqij> _indexedItems = new System.Collections.Generic.List<yexqij>();

        private System.Collections.Generic.List<yexqil> _followingItems = new System.Collections.Generic.List<yexqil>();

        private System.Collections.Generic.List<yexqhz> _groupItems = new System.Collections.Generic.List<yexqhz>();

        private System.Collections.Generic.List<yexqho> _repeatedBlocks = new System.Collections.Generic.List<yexqho>();

        private System.Collections.Generic.List<Entry> _entries = new System.Collections.Generic.List<Entry>();

        private System.Collections.Generic.List<yexqhx> _trailingBlocks = new System.Collections.Generic.List<yexqhx>();

        #region Constructor

        /// <summary>
        /// An explicit cast throws InvalidCastException when aaph() returns a record of another
        /// type, so input whose required records break this order stops the parse.
        /// </summary>
        public yexqht(yexqja reader, yexqhu parent) : base(yexryt.qobowp(338499), parent)
        {
            _startRecord = (yexqef)reader.aaph();
            // The record after the start record is read and dropped, and yfptvl writes
            // yexqdu.yrnijx in its place, so its contents are not kept.
            reader.aaph();

            // Each loop runs while the next value matches, so a part may have zero items and ends
            // at the first value that does not match.
            while (reader.nnthjx() == yexryu.qobowp(3966))
            {
                _leadingItems.Add(new yexqic(reader, this));
            }

            _firstRecord = (yexqaz)reader.aaph();
            _secondRecord = (yexqfu)reader.aaph();

            if (reader.nnthjx() == yexryu.qobowp(3984))
            {
                _optionalBlock = new yexqid(reader, this);
            }

            while (reader.nnthjx() == yexryu.qobowp(4007))
            {
                _indexedItems.Add(new yexqij(reader, this));
            }

            while (reader.nnthjx() == yexryu.qobowp(3977))
            {
                _followingItems.Add(new yexqil(reader, this));
            }

            _middleRecord = (yexqgo)reader.aaph();

            // A value of qobowp(3968) here becomes a group item, so records with that value reach
            // _entries only if they come after _afterGroupRecord.
            while (reader.nnthjx() == yexryu.qobowp(3979) ||
                   reader.nnthjx() == yexryu.qobowp(3968))
            {
                _groupItems.Add(new yexqhz(reader, this));
            }

            _afterGroupRecord = (yexqdn)reader.aaph();

            // _primaryBlock is always built, while the second block of the same type is built only
            // when the next value matches.
            _primaryBlock = new yexqhq(reader, this);

            if (reader.nnthjx() == yexryu.qobowp(3944))
            {
                _secondaryBlock = new yexqhq(reader, this);
            }

            if (reader.nnthjx() == yexryu.qobowp(3972))
            {
                _optionalRecord = (yexqej)reader.aaph();
            }

            if (reader.nnthjx() == yexryu.qobowp(3978))
            {
                // Unlike the parts above, this block and the later trailing and tail blocks
                // receive the constructor's parent rather than this object.
                _extraBlock = new yexqhy(reader, parent);
            }

            if (reader.nnthjx() == yexryu.qobowp(3878))
            {
                while (reader.nnthjx() == yexryu.qobowp(3878))
                {
                    _repeatedBlocks.Add(new yexqho(reader, this));
                }
            }

            if (reader.nnthjx() == yexryu.qobowp(3939))
            {
                // Only the first yexqhx before the entries is held here; yexqhx blocks with the
                // same value after the entries and tail block go to _trailingBlocks.
                _firstTrailingBlock = new yexqhx(reader, parent);
            }

            while (reader.nnthjx() == yexryu.qobowp(3968) ||
                   reader.nnthjx() == yexryu.qobowp(3878))
            {
                _entries.Add(new Entry(reader, this));
            }

            if (reader.nnthjx() == yexryu.qobowp(4013))
            {
                _tailBlock = new yexqim(reader, parent);
            }

            while (reader.nnthjx() == yexryu.qobowp(3939))
            {
                _trailingBlocks.Add(new yexqhx(reader, parent));
            }

            // The closing record is read and dropped, and yfptvl writes yexqez.yrnijx instead.
            reader.aaph();
        }

        #endregion Constructor

        /// <inheritdoc />
        public override void yfptvl(yexqhl writer)
        {
            writer.xqnwkc(_startRecord);
            writer.xqnwkc(yexqdu.yrnijx);
            foreach (yexqic item in _leadingItems)
                item.yfptvl(writer);

            writer.xqnwkc(_firstRecord);
            writer.xqnwkc(_secondRecord);
            _optionalBlock?.yfptvl(writer);

            // Numbers the indexed items in order: each item is written first, then chafml gets the
            // current number and the counter advances by qobowp(0); the short cast wraps if the
            // count exceeds short range.
            short index = (short)yexryu.qobowp(1);
            foreach (yexqij item in _indexedItems)
            {
                item.yfptvl(writer);
                short current = index;
                index = (short)(current + yexryu.qobowp(0));
                item.chafml = current;
            }

            foreach (yexqil item in _followingItems)
                item.yfptvl(writer);
            writer.xqnwkc(_middleRecord);
            foreach (yexqhz item in _groupItems)
                item.yfptvl(writer);

            writer.xqnwkc(_afterGroupRecord);
            _primaryBlock.yfptvl(writer);
            _secondaryBlock?.yfptvl(writer);
            if (_optionalRecord != null)
                writer.xqnwkc(_optionalRecord);
            _extraBlock?.yfptvl(writer);
            foreach (yexqho item in _repeatedBlocks)
                item.yfptvl(writer);
            _firstTrailingBlock?.yfptvl(writer);
            foreach (Entry entry in _entries)
                entry.yfptvl(writer);
            _tailBlock?.yfptvl(writer);
            foreach (yexqhx item in _trailingBlocks)
                item.yfptvl(writer);

            // Runs after every stored part, so anything it writes comes just before the closing
            // record.
            vketnc(writer);
            writer.xqnwkc(yexqez.yrnijx);
        }

        /// <summary>
        /// One item of _entries: an optional head and paired record, a yexqho body that is always
        /// present, and an end record only when the pair was read.
        /// </summary>
        private class Entry : yexqhu
        {
            private yexqet _headRecord;

            private yexqeh _pairedRecord;

            private yexqho _body;

            private yexqed _endRecord;

            public Entry(yexqja reader, yexqhu parent) : base(yexryt.qobowp(338519), parent)
            {
                // Only this value opens the head pair, so an entry that starts at qobowp(3878) is
                // just a body.
                if (reader.nnthjx() == yexryu.qobowp(3968))
                {
                    _headRecord = (yexqet)reader.aaph();
                    _pairedRecord = (yexqeh)reader.aaph();
                }

                _body = new yexqho(reader, this);

                // The end record depends on _pairedRecord, so an entry without a head reads no end
                // record and leaves the reader at the next entry.
                if (_pairedRecord != null)
                {
                    _endRecord = (yexqed)reader.aaph();
                }
            }

            /// <inheritdoc />
            public override void yfptvl(yexqhl writer)
            {
                if (_headRecord != null)
                {
                    writer.xqnwkc(_headRecord);
                    writer.xqnwkc(_pairedRecord);
                    // ncxnik is set before the body is written and set again from qobowp(1) just
                    // before the end record, and only for entries that have those records.
                    ncxnik = yexryu.qobowp(0) != 0;
                }

                _body.yfptvl(writer);

                if (_endRecord != null)
                {
                    ncxnik = yexryu.qobowp(1) != 0;
                    writer.xqnwkc(_endRecord);
                }
            }
        }
    }
}
