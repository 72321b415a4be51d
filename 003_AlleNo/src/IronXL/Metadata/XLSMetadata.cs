/*
 * Gives a legacy binary workbook an IMetadata view that reads and writes its two OLE property
 * sets. The constructor runs first and makes sure both sets and the custom-property collection
 * exist. It loads each set from the workbook's root directory when a matching stream is present
 * and otherwise creates an empty one. Once that is done, every property reads or writes the
 * workbook's own SummaryInformation or DocumentSummaryInformation, so nothing is held in a second
 * copy.
 */
using IronXL.Metadata;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using System;

namespace IronXL.Metadata
{
    internal class XLSMetadata : IMetadata
    {
        internal XLSMetadata(HSSFWorkbook workbook)
        {
            _workbook = workbook;
            // Only runs when NPOI has not already loaded the summary set. An existing stream in
            // the file is read so that current values are kept rather than overwritten.
            if (_workbook.SummaryInformation == null)
            {
                var root = workbook.RootDirectory;
                if (root != null && root.HasEntry("\u0005SummaryInformation"))
                {
                    _workbook.SummaryInformation = new SummaryInformation(
                        new NPOI.HPSF.PropertySet(new NPOI.POIFS.FileSystem.DocumentInputStream(
                        (NPOI.POIFS.FileSystem.DocumentEntry)root.GetEntry("\u0005SummaryInformation"))));
                }
                else
                {
                    // A workbook with no such stream, or no root directory, gets a new empty
                    // summary set, so the property getters never see a null set.
                    _workbook.SummaryInformation = PropertySetFactory.CreateSummaryInformation();
                }
            }
            // The document summary set gets the same treatment as above, because Category,
            // Company, Manager and the custom properties live there.
            if (_workbook.DocumentSummaryInformation == null)
            {
                var root = workbook.RootDirectory;
                if (root != null && root.HasEntry("\u0005DocumentSummaryInformation"))
                {
                    var dsi = new DocumentSummaryInformation(
                        new NPOI.HPSF.PropertySet(new NPOI.POIFS.FileSystem.DocumentInputStream(
                        (NPOI.POIFS.FileSystem.DocumentEntry)root.GetEntry("\u0005DocumentSummaryInformation"))));
                    _workbook.DocumentSummaryInformation = dsi;
                }
                else
                {
                    _workbook.DocumentSummaryInformation = PropertySetFactory.CreateDocumentSummaryInformation();
                }
            }
            // This must run before XLSCustomProperties is built, because that class indexes
            // CustomProperties directly and would fail on a null collection.
            _workbook.DocumentSummaryInformation.CustomProperties = _workbook.DocumentSummaryInformation.CustomProperties ?? new CustomProperties();
            this.CustomProperties = new XLSCustomProperties(_workbook);
        }

        private readonly NPOI.HSSF.UserModel.HSSFWorkbook _workbook;

        /// <summary>
        /// Author, Title, Subject, ApplicationName, Template, Comments, Keywords and the three
        /// dates come from SummaryInformation. Category, Company and Manager come from
        /// DocumentSummaryInformation.
        /// </summary>
        public string Author { get => _workbook.SummaryInformation.Author; set => _workbook.SummaryInformation.Author = value; }
        public string Title { get => _workbook.SummaryInformation.Title; set => _workbook.SummaryInformation.Title = value; }
        public string Subject { get => _workbook.SummaryInformation.Subject; set => _workbook.SummaryInformation.Subject = value; }
        public string ApplicationName { get => _workbook.SummaryInformation.ApplicationName; set => _workbook.SummaryInformation.ApplicationName = value; }
        public string Category { get => _workbook.DocumentSummaryInformation.Category; set => _workbook.DocumentSummaryInformation.Category = value; }
        public string Company { get => _workbook.DocumentSummaryInformation.Company; set => _workbook.DocumentSummaryInformation.Company = value; }
        public string Manager { get => _workbook.DocumentSummaryInformation.Manager; set => _workbook.DocumentSummaryInformation.Manager = value; }

        public string Template { get => _workbook.SummaryInformation.Template; set => _workbook.SummaryInformation.Template = value; }
        public string Comments { get => _workbook.SummaryInformation.Comments; set => _workbook.SummaryInformation.Comments = value; }
        public string Keywords { get => _workbook.SummaryInformation.Keywords; set => _workbook.SummaryInformation.Keywords = value; }
        /// <summary>
        /// Created and Modified map to NPOI's CreateDateTime and LastSaveDateTime.
        /// </summary>
        public DateTime? Created { get => _workbook.SummaryInformation.CreateDateTime; set => _workbook.SummaryInformation.CreateDateTime = value; }
        public DateTime? Modified { get => _workbook.SummaryInformation.LastSaveDateTime; set => _workbook.SummaryInformation.LastSaveDateTime = value; }
        public DateTime? LastPrinted { get => _workbook.SummaryInformation.LastPrinted; set => _workbook.SummaryInformation.LastPrinted = value; }

        public ICustomProperties CustomProperties { get;}
    }
}
