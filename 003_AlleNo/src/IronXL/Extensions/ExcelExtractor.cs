/*
 * Pulls text out of an HSSFWorkbook that is either passed in or built from a POIFSFileSystem. The
 * instance keeps five option flags, each behind a get/set property, and a yexpvq formatter made at
 * construction. The static ExtractHeaderFooter joins the three optional parts of a yexoyl into one
 * string.
 */
namespace IronXL.Extensions
{
    using NPOI.HSSF.UserModel;
    using NPOI.POIFS.FileSystem;
    internal sealed class ExcelExtractor : yexovq, yexpph
    {
        private HSSFWorkbook workbook;
        private yexpvq formatter;
        private bool includeSheetNames;
        private bool formulasNotResults;
        private bool includeCellComments;
        private bool includeBlankCells;
        private bool includeHeadersFooters;
        /// <summary>
        /// includeSheetNames and includeHeadersFooters get their starting values here; the other
        /// three flags start as false, the C# default for bool fields.
        /// </summary>
        public ExcelExtractor(HSSFWorkbook workbook) : base(workbook)
        {
            this.includeSheetNames = (yexryu.qobowp(0) != 0);
            this.includeHeadersFooters = (yexryu.qobowp(0) != 0);
            this.workbook = workbook;
            this.formatter = new yexpvq();
        }
        /// <summary>
        /// Builds a new HSSFWorkbook from the file system and then runs the main constructor with
        /// it.
        /// </summary>
        public ExcelExtractor(POIFSFileSystem fileSystem) : this(new HSSFWorkbook(fileSystem))
        {
        }
        public bool xurotp
        {
            get
            {
                return this.includeHeadersFooters;
            }
            set
            {
                this.includeHeadersFooters = value;
            }
        }
        public bool xurotn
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
        public bool xuroto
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
        public bool xurotm
        {
            get
            {
                return this.includeCellComments;
            }
            set
            {
                this.includeCellComments = value;
            }
        }
        public bool qqeqss
        {
            get
            {
                return this.includeBlankCells;
            }
            set
            {
                this.includeBlankCells = value;
            }
        }
        /// <summary>
        /// Null parts are skipped. A separator goes before the second or third part only when the
        /// text built so far is longer than yexryu.qobowp(1). The closing yexryt.qobowp(337752)
        /// string is appended under the same length test, so separators depend on how much text
        /// came first rather than on which parts exist.
        /// </summary>
        public static string ExtractHeaderFooter(yexoyl headerFooter)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            if (headerFooter.tnpdnq != null)
            {
                text.Append(headerFooter.tnpdnq);
            }
            if (headerFooter.tnpdnr != null)
            {
                if (text.Length > yexryu.qobowp(1))
                {
                    text.Append(yexryt.qobowp(337758));
                }
                text.Append(headerFooter.tnpdnr);
            }
            if (headerFooter.tnpdns != null)
            {
                if (text.Length > yexryu.qobowp(1))
                {
                    text.Append(yexryt.qobowp(337758));
                }
                text.Append(headerFooter.tnpdns);
            }
            if (text.Length > yexryu.qobowp(1))
            {
                text.Append(yexryt.qobowp(337752));
            }
            return text.ToString();
        }
    }
}
