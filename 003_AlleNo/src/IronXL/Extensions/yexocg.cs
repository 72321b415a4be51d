/*
 * Reads records one after another from a collection of sources, handing each source to a parser.
 * yexocg holds the source collection and options, and ymfbqd passes them, with the caller's
 * arguments, to a new xoiwdv reader. The reader keeps a current source and a current record. Each
 * call to lcwekf(bool, bool) opens a source through MoveToNextSource if none is open, then
 * advances through ReadNextRecord. Callers then read the record with lcwekf() or test for its
 * absence with lcwekh.
 */
using IronXL;
using IronXL.Extensions;

namespace IronXL.Extensions
{
    internal sealed class yexocg
    {
        private readonly yexogp _sources;
        private readonly yexoaj _options;

        private yexogp Sources
        {
            get
            {
                return _sources;
            }
        }

        public yexocg(yexogp sources, yexoaj options)
        {
            _options = options;
            _sources = sources;
            // Sources returns the field just assigned, so a null collection is replaced by the one
            // from yexodx.ztn() before any reader is built.
            if (Sources == null)
            {
                _sources = yexodx.ztn();
            }
        }

        /// <summary>
        /// Each call builds a separate reader that shares this instance's options and source
        /// collection; no reader state is kept here.
        /// </summary>
        public xoiwdv ymfbqd(yexocu owner, yexodv parser, yexogo unused, yexogo target, yexobf format, bool strict, bool continueAcrossSources, int startIndex, yexoby filter, yexody settings)
        {
            var reader = new xoiwdv(owner, parser, _options, Sources, unused, target, format, strict, continueAcrossSources, startIndex, filter, settings);
            return reader;
        }

        public class xoiwdv
        {
            private yexodv _parser;
            private yexocu _owner;
            private yexogb _currentSource;
            private yexode _currentRecord;
            private yexobf _format;
            private yexogp _sources;
            private yexogo _target;
            private yexoaj _options;
            private int _startIndex;
            private yexody _settings;
            private yexoby _filter;
            private int _sourceIndex;
            private bool _retryEnabled;
            private bool _finished;
            private bool _strict;
            private bool _hasErrors;
            private bool _hasWarnings;
            private bool _continueAcrossSources;
            private bool _requested;

            /// <summary>
            /// Current record and source start as null, so the first advance has to open a source
            /// before the parser is called. The remaining flags and the starting source index come
            /// from yexryu.qobowp.
            /// </summary>
            public xoiwdv(yexocu owner, yexodv parser, yexoaj options, yexogp sources, yexogo unused, yexogo target, yexobf format, bool strict, bool continueAcrossSources, int startIndex, yexoby filter, yexody settings)
            {
                _owner = owner;
                _format = format;
                _sources = sources;
                _options = options;
                _strict = strict;
                _currentRecord = null;
                _currentSource = null;
                _filter = filter;
                _continueAcrossSources = continueAcrossSources;
                _sourceIndex = yexryu.qobowp(1);
                _retryEnabled = yexryu.qobowp(0) != 0;
                _hasWarnings = yexryu.qobowp(1) != 0;
                _requested = yexryu.qobowp(1) != 0;
                _parser = parser;
                _startIndex = startIndex;
                _settings = settings;
                _finished = yexryu.qobowp(1) != 0;
                _hasErrors = yexryu.qobowp(1) != 0;
                _target = target;
            }

            public yexode lcwekf()
            {
                return _currentRecord;
            }

            public yexogb zqe()
            {
                return _currentSource;
            }

            public bool zqf()
            {
                return _hasWarnings;
            }

            public bool lcwekg()
            {
                return _hasErrors;
            }

            /// <summary>
            /// _continueAcrossSources is only overwritten while it is set, so once cleared it stays
            /// cleared. _requested is only overwritten while unset, so once set it stays set.
            /// </summary>
            public bool lcwekf(bool allowContinue, bool requested)
            {
                if (_continueAcrossSources)
                {
                    _continueAcrossSources = allowContinue;
                }

                if (!_requested)
                {
                    _requested = requested;
                }

                if (_finished)
                {
                    return yexryu.qobowp(1) != 0;
                }

                // A reader is given a source only on the first advance; an empty collection
                // (roapeu of 0) stops here without calling the parser.
                if (_currentSource == null)
                {
                    if (_sources.roapeu == 0)
                    {
                        _finished = yexryu.qobowp(0) != 0;
                        _retryEnabled = yexryu.qobowp(1) != 0;
                        return yexryu.qobowp(1) != 0;
                    }

                    if (!MoveToNextSource())
                    {
                        _finished = yexryu.qobowp(0) != 0;
                        return yexryu.qobowp(1) != 0;
                    }
                }

                // Once a source is open, later calls skip the source setup above and go straight
                // to the parser loop.
                if (ReadNextRecord())
                {
                    return yexryu.qobowp(0) != 0;
                }

                _finished = yexryu.qobowp(0) != 0;
                return yexryu.qobowp(1) != 0;
            }

            /// <summary>
            /// True when the last advance produced no record, including before the first advance.
            /// </summary>
            public bool lcwekh()
            {
                return _currentRecord == null;
            }

            private yexocu GetOwner()
            {
                return _owner;
            }

            private yexodv GetParser()
            {
                return _parser;
            }

            /// <summary>
            /// Calls the parser until it yields a record or no source is left. The first read of a
            /// source passes the options to dfytqh; later reads pass the previous record, so the
            /// parser continues from it. Each result passes through yexodt.zsw.
            /// </summary>
            private bool ReadNextRecord()
            {
                while (true)
                {
                    if (_currentRecord == null)
                    {
                        _currentRecord = yexodt.zsw(GetParser().dfytqh(_options, _currentSource.pgfgqn(), _settings));
                    }
                    else
                    {
                        _currentRecord = yexodt.zsw(GetParser().dfytqh((yexods)_currentRecord, (yexodl)_currentSource.pgfgqn(), _settings));
                    }

                    if (_currentRecord != null)
                    {
                        return yexryu.qobowp(0) != 0;
                    }

                    // With retry off, the parser is called again on the same source without moving
                    // to another.
                    if (!_retryEnabled)
                    {
                        continue;
                    }

                    // When no further source opens but continuing across sources is allowed, the
                    // retry flag is reset and reading stops, as no source is left to read from.
                    if (!MoveToNextSource() && _continueAcrossSources)
                    {
                        _retryEnabled = yexryu.qobowp(1) != 0;
                        break;
                    }

                    // This point is reached only when the record is null, so reading from the
                    // newly opened source takes the options path above, as a fresh start.
                    if (_currentSource != null)
                    {
                        continue;
                    }

                    // No new source opened and continuing is not allowed, so the loop ends.
                    if (!_continueAcrossSources)
                    {
                        break;
                    }
                }

                return yexryu.qobowp(1) != 0;
            }

            /// <summary>
            /// Gives the next source to read, or null when none is left.
            /// </summary>
            private bool MoveToNextSource()
            {
                // For small collections, the next source is taken from the current one through zud
                // rather than by index.
                if (_sources.roapeu <= yexryu.qobowp(1))
                {
                    _currentSource = _currentSource.zud();
                    return _currentSource != null;
                }

                // Larger collections are walked by _sourceIndex, and each entry opens its source
                // through pgfgov. Once the index reaches roapeu, the current source becomes null.
                if (_sourceIndex < _sources.roapeu)
                {
                    var index = _sourceIndex;
                    _sourceIndex = index + yexryu.qobowp(0);
                    _currentSource = _sources[index].pgfgov();
                }
                else
                {
                    _currentSource = null;
                }

                return _currentSource != null;
            }
        }
    }
}
