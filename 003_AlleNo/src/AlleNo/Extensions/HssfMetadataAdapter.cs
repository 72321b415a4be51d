/*
 * Maps the IronXL metadata interface onto the two property sets of a binary HSSF workbook. The
 * constructor first makes sure both the summary information and the document summary information
 * exist, loading each from its stream in the root directory when present or creating an empty one
 * otherwise. It then makes sure a custom property collection exists. Only after that is the custom
 * property adapter built, since it reads that collection on every call. The properties then read
 * and write straight through to one of the two sets.
 */
using System;
using IronXL;
using IronXL.Metadata;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Metadata represents all the information about the file itself
    /// </summary>
    /// <inheritdoc/>
    internal class HssfMetadataAdapter : IMetadata
    {
        private readonly HSSFWorkbook workbook;
        /// <summary>
        /// Built once in the constructor; the CustomProperties getter returns this same instance
        /// each time.
        /// </summary>
        private readonly ICustomProperties customProperties;

        private HSSFWorkbook Workbook
        {
            get
            {
                return workbook;
            }
        }

        internal HssfMetadataAdapter(HSSFWorkbook nPOIWorkbook)
        {
            workbook = nPOIWorkbook;
            //fix empty standard Excel files
            if (Workbook.SummaryInformation == null)
            {
                var root = nPOIWorkbook.RootDirectory;
                // Loads the existing summary stream, the entry named by vnhvdu.yspvfh(13785), so
                // properties already in the file are kept; with no such entry an empty set is
                // created. This branch has no try block, so a failure while reading the stream
                // propagates out of the constructor.
                if (root != null && root.HasEntry(vnhvdu.yspvfh(13785)))
                {
                    var si = new SummaryInformation(new PropertySet(
                        new DocumentInputStream((DocumentEntry)root.GetEntry(vnhvdu.yspvfh(13785)))));
                    Workbook.SummaryInformation = si;
                }
                else
                {
                    Workbook.SummaryInformation =
                        PropertySetFactory.CreateSummaryInformation();
                }
            }

            if (Workbook.DocumentSummaryInformation == null)
            {
                var root = nPOIWorkbook.RootDirectory;
                // Unlike the summary block, any exception while reading the document summary
                // stream is caught and replaced by an empty set, so unreadable data there is
                // dropped rather than thrown.
                try
                {
                    if (root != null && root.HasEntry(vnhvdu.yspvfh(12837)))
                    {
                        var si = new DocumentSummaryInformation(new PropertySet(
                            new DocumentInputStream((DocumentEntry)root.GetEntry(vnhvdu.yspvfh(12837)))));
                        Workbook.DocumentSummaryInformation = si;
                    }
                    else
                    {
                        Workbook.DocumentSummaryInformation =
                            PropertySetFactory.CreateDocumentSummaryInformation();
                    }
                }
                catch
                {
                    Workbook.DocumentSummaryInformation =
                        PropertySetFactory.CreateDocumentSummaryInformation();
                }
            }

            //Create CustomProperties container if it doesn't exist
            Workbook.DocumentSummaryInformation.CustomProperties =
                Workbook.DocumentSummaryInformation.CustomProperties ?? new CustomProperties();
            // Must follow the null check above, because the adapter's members use the collection
            // without checking it for null.
            customProperties = new HssfCustomPropertiesAdapter(Workbook);
        }

        /// <inheritdoc/>
        public string Author
        {
            // Author, Title, Subject, ApplicationName, Template, Comments, Keywords and the three
            // dates live in the summary information.
            get { return Workbook.SummaryInformation.Author; }
            set { Workbook.SummaryInformation.Author = value; }
        }

        /// <inheritdoc/>
        public string Title
        {
            get { return Workbook.SummaryInformation.Title; }
            set { Workbook.SummaryInformation.Title = value; }
        }

        /// <inheritdoc/>
        public string Subject
        {
            get { return Workbook.SummaryInformation.Subject; }
            set { Workbook.SummaryInformation.Subject = value; }
        }

        /// <inheritdoc/>
        public string ApplicationName
        {
            get { return Workbook.SummaryInformation.ApplicationName; }
            set { Workbook.SummaryInformation.ApplicationName = value; }
        }

        /// <inheritdoc/>
        public string Category
        {
            // Category, Company and Manager live in the document summary information instead.
            get { return Workbook.DocumentSummaryInformation.Category; }
            set { Workbook.DocumentSummaryInformation.Category = value; }
        }

        /// <inheritdoc/>
        public string Company
        {
            get { return Workbook.DocumentSummaryInformation.Company; }
            set { Workbook.DocumentSummaryInformation.Company = value; }
        }

        /// <inheritdoc/>
        public string Manager
        {
            get { return Workbook.DocumentSummaryInformation.Manager; }
            set { Workbook.DocumentSummaryInformation.Manager = value; }
        }

        /// <inheritdoc/>
        public string Template
        {
            get { return Workbook.SummaryInformation.Template; }
            set { Workbook.SummaryInformation.Template = value; }
        }

        /// <inheritdoc/>
        public string Comments
        {
            get { return Workbook.SummaryInformation.Comments; }
            set { Workbook.SummaryInformation.Comments = value; }
        }

        /// <inheritdoc/>
        public string Keywords
        {
            get { return Workbook.SummaryInformation.Keywords; }
            set { Workbook.SummaryInformation.Keywords = value; }
        }

        /// <inheritdoc/>
        public DateTime? Created
        {
            // Created and Modified map to the creation time and the last save time of the summary
            // information.
            get { return Workbook.SummaryInformation.CreateDateTime; }
            set { Workbook.SummaryInformation.CreateDateTime = value; }
        }

        /// <inheritdoc/>
        public DateTime? Modified
        {
            get { return Workbook.SummaryInformation.LastSaveDateTime; }
            set { Workbook.SummaryInformation.LastSaveDateTime = value; }
        }

        /// <inheritdoc/>
        public DateTime? LastPrinted
        {
            get { return Workbook.SummaryInformation.LastPrinted; }
            set { Workbook.SummaryInformation.LastPrinted = value; }
        }

        /// <inheritdoc/>
        public ICustomProperties CustomProperties
        {
            get
            {
                return customProperties;
            }
        }
    }
}
