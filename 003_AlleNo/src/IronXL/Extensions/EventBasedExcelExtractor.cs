/*
 * Extracts a workbook's text by streaming its records rather than building a workbook object.
 * Reading xurotl runs TriggerExtraction. That method builds a fresh TextListener and wraps it in a
 * yexqjk format listener, which the TextListener keeps a back-reference to. It then registers the
 * wrapper on a yexqjo request and lets yexqjl.cxifbi feed it the stored POIFSFileSystem. Output
 * collects in the listener's Text builder, and both summary-information properties throw
 * NotImplementedException.
 */
namespace IronXL.Extensions
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using NPOI.HPSF;
    using NPOI.HSSF.Record;
    using NPOI.POIFS.FileSystem;
    internal sealed class EventBasedExcelExtractor : yexovq
    {
        private POIFSFileSystem fileSystem;
        private bool includeSheetNames;
        private bool formulasNotResults;
        /// <summary>
        /// The base receives null because no workbook object is built; the file system is only read
        /// when text is requested.
        /// </summary>
        public EventBasedExcelExtractor(POIFSFileSystem fileSystem) : base(null)
        {
            this.includeSheetNames = (yexryu.qobowp(0) != 0);
            this.fileSystem = fileSystem;
        }
        public override DocumentSummaryInformation xjmioo
        {
            get
            {
                throw new NotImplementedException(yexryt.qobowp(335981));
            }
        }
        public override SummaryInformation xjmiop
        {
            get
            {
                throw new NotImplementedException(yexryt.qobowp(335906));
            }
        }
        public bool IncludeSheetNames
        {
            get
            {
                return this.includeSheetNames;
            }
            set
            {
                this.includeSheetNames = value;
            }
        }
        public bool FormulasNotResults
        {
            get
            {
                return this.formulasNotResults;
            }
            set
            {
                this.formulasNotResults = value;
            }
        }
        /// <summary>
        /// Each read repeats the whole extraction with a new listener, so option changes made
        /// between reads take effect and no text is cached.
        /// </summary>
        public override string xurotl
        {
            get
            {
                string result = null;
                try
                {
                    result = this.TriggerExtraction().Text.ToString();
                    // The yexryt.qobowp(337907) string is appended only when the text does not
                    // already end with it, so it is not added a second time.
                    if (!result.EndsWith(yexryt.qobowp(337907), (StringComparison)yexryu.qobowp(5)))
                    {
                        result += yexryt.qobowp(337907);
                    }
                }
                catch (IOException)
                {
                    throw;
                }
                return result;
            }
        }
        private TextListener TriggerExtraction()
        {
            TextListener listener = new TextListener(this.includeSheetNames, this.formulasNotResults);
            yexqjk formatListener = new yexqjk(listener);
            // Must be set before the factory runs, because FormatNumberDateCell asks this field
            // for every cell's format index and format string.
            listener.FormatListener = formatListener;
            yexqjl factory = new yexqjl();
            yexqjo request = new yexqjo();
            request.invdsd(formatListener);
            factory.cxifbi(request, this.fileSystem);
            return listener;
        }
        private class TextListener : yexqjm
        {
            public yexqjk FormatListener;
            private yexqbe stringTable;
            private int rowIndex;
            private bool outputNextString;
            private bool includeSheetNames;
            private bool formulasNotResults;
            private IList sheetNames = new ArrayList();
            public StringBuilder Text = new StringBuilder();
            private int sheetIndex = -1;
            private int nextRow = -1;
            public TextListener(bool includeSheetNames, bool formulasNotResults)
            {
                this.includeSheetNames = includeSheetNames;
                this.formulasNotResults = formulasNotResults;
            }
            /// <summary>
            /// With no format string the value uses invariant-culture ToString, so 3.5 becomes
            /// "3.5". When yexoxv.ssmiyv and yexoxv.aabx both accept the format and value, the
            /// number becomes a DateTime formatted by yexowl. The yexryt.qobowp(337811) format also
            /// falls back to invariant ToString, and any other format goes through yexowk. Both
            /// formatter paths use the current culture, so their output depends on machine locale.
            /// </summary>
            private string FormatNumberDateCell(CellValueRecordInterface cell, double value)
            {
                DateTime date = default(DateTime);
                int formatIndex = this.FormatListener.aapr(cell);
                string formatString = this.FormatListener.wjqnhl(cell);
                if (formatString == null)
                {
                    return value.ToString(CultureInfo.InvariantCulture);
                }
                if (yexoxv.ssmiyv(formatIndex, formatString) && yexoxv.aabx(value))
                {
                    formatString = formatString.Replace((char)yexryu.qobowp(469), (char)yexryu.qobowp(319));
                    formatString = formatString.Replace(yexryt.qobowp(337813), yexryt.qobowp(337809));
                    date = yexoxv.ssmiyv(value, yexryu.qobowp(1) != 0);
                    return new yexowl(formatString).vyvlay((object)date, CultureInfo.CurrentCulture);
                }
                if (formatString == yexryt.qobowp(337811))
                {
                    return value.ToString(CultureInfo.InvariantCulture);
                }
                return new yexowk(formatString).vyvlay((object)value, CultureInfo.CurrentCulture);
            }
        }
    }
}
