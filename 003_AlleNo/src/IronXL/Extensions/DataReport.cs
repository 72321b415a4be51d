using System;

namespace IronXL.Extensions
{
    internal sealed class DataReport : yexmzi
    {
        private ReportOptions _options;
        private yexmzl _keyProvider;
        private yexnan _data;
        private string _text;
        /// <summary>
        /// The text is built on first read and cached. Anything that replaces _data must also clear
        /// _text, or readers get stale text.
        /// </summary>
        public override string yriphm
        {
            get
            {
                if (_text == null)
                {
                    _text = _data.ToString();
                }

                return _text;
            }
        }

        internal yexnan Data => _data;

        public DataReport(ReportOptions options) : base(yexnkv.crgplb(yexryt.qobowp(67469), yexryu.qobowp(567)))
        {
            if (options == null)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(67504), yexryu.qobowp(742)));
            }

            _options = options;
            if (!string.IsNullOrEmpty(options.Key))
            {
                _keyProvider = new yexmzn(options.Key);
            }
        }

        /// <summary>
        /// Gathers in a fixed order: three gatherers, then the timestamp, then the envelope is
        /// built and the result replaces _data. Afterwards Data returns the envelope, not the raw
        /// data set.
        /// </summary>
        public override void uousui()
        {
            _data = new yexnan();
            _data.wwmvwv = _options.IsFlagged;
            CollectPrimary();
            CollectSecondary();
            CollectTertiary();
            AddTimestamp();
            // Clears the cache so the next read renders the final data rather than text from an
            // earlier run.
            _text = null;

            yexnan envelope = CreateEnvelope();
            yexnal item = new yexnal(yexnkv.crgplb(yexryt.qobowp(67422), yexryu.qobowp(1558)), _data);
            // The payload is transformed only when a key was supplied and the provider returns a
            // transform. Otherwise it is added unchanged.
            if (_keyProvider != null)
            {
                yexmzj transform = _keyProvider.vkdpel();
                if (transform != null)
                {
                    _data.wwmvwv = true;
                    item.vadjyj = transform.mnlgvq(item.vadjyj.ToString());
                }
            }

            envelope.Add(item);
            _data = envelope;
        }

        /// <summary>
        /// The last entry records whether no key was given. It is true even when the transform step
        /// is skipped for another reason.
        /// </summary>
        private yexnan CreateEnvelope()
        {
            yexnan envelope = new yexnan
            {
                wwmvwv = _options.IsFlagged
            };
            envelope.nwvewz(yexnkv.crgplb(yexryt.qobowp(67428), yexryu.qobowp(1559)), yexnkv.crgplb(yexryt.qobowp(67451), yexryu.qobowp(1560)));
            envelope.nwvewz(yexnkv.crgplb(yexryt.qobowp(67360), yexryu.qobowp(1561)), yexmzi.ydvgwj);
            string timeKey = yexnkv.crgplb(yexryt.qobowp(67278), yexryu.qobowp(1562));
            DateTime? timestamp = ((yexmzi)this).qjdaso;
            // Falls back to the current UTC time when no timestamp is set.
            envelope.nwvewz(timeKey, timestamp.HasValue ? timestamp.Value : DateTime.UtcNow);
            envelope.nwvewz(yexnkv.crgplb(yexryt.qobowp(67293), yexryu.qobowp(1563)), string.IsNullOrEmpty(_options.Key));
            return envelope;
        }

        /// <summary>
        /// The timestamp may be null. Any failure is swallowed so the report still builds.
        /// </summary>
        private void AddTimestamp()
        {
            try
            {
                Data.nwvewz(yexnkv.crgplb(yexryt.qobowp(67297), yexryu.qobowp(1564)), ((yexmzi)this).qjdaso);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each gatherer swallows its own exceptions, so a failing one leaves its part empty and
        /// the remaining gatherers still run.
        /// </summary>
        private void CollectPrimary()
        {
            try
            {
                new yexmyo(Data, _options.SecondaryOptions).xdcmgg();
            }
            catch
            {
            }
        }

        private void CollectSecondary()
        {
            try
            {
                new yexmym(Data, _options.PrimaryOptions).xdcmgg();
            }
            catch
            {
            }
        }

        private void CollectTertiary()
        {
            try
            {
                new yexmyt(Data, _options.TertiaryOptions).xdcmgg();
            }
            catch
            {
            }
        }
    }
}
