/*
 * Maps the IronXL metadata interface onto the core and extended properties of an XML XSSF
 * workbook. The NPOI properties object is fetched once in the constructor and kept. The custom
 * property adapter is built over its custom property collection, so all reads and writes go to
 * that one object.
 */
using System;
using IronXL;
using IronXL.Metadata;
using NPOI.XSSF.UserModel;

namespace AlleNo.Extensions
{
    internal class XssfMetadataAdapter : IMetadata
    {
        private readonly NPOI.POIXMLProperties properties;
        private readonly ICustomProperties customProperties;

        private NPOI.POIXMLProperties Properties
        {
            get
            {
                return properties;
            }
        }

        internal XssfMetadataAdapter(XSSFWorkbook nPOIWorkbook)
        {
            // Read once here; every property below goes through this stored object rather than
            // asking the workbook again.
            properties = nPOIWorkbook.GetProperties();
            customProperties = new XssfCustomPropertiesAdapter(Properties.CustomProperties);
        }

        /// <inheritdoc/>
        public string Author
        {
            // Author maps to the core Creator field.
            get { return Properties.CoreProperties.Creator; }
            set { Properties.CoreProperties.Creator = value; }
        }

        /// <inheritdoc/>
        public string Title
        {
            get { return Properties.CoreProperties.Title; }
            set { Properties.CoreProperties.Title = value; }
        }

        /// <inheritdoc/>
        public string Subject
        {
            get { return Properties.CoreProperties.Subject; }
            set { Properties.CoreProperties.Subject = value; }
        }

        /// <inheritdoc/>
        public string ApplicationName
        {
            // ApplicationName, Company, Manager and Template come from the extended properties and
            // have no setter in this class.
            get { return Properties.ExtendedProperties.Application; }
        }

        /// <inheritdoc/>
        public string Category
        {
            get { return Properties.CoreProperties.Category; }
            set { Properties.CoreProperties.Category = value; }
        }

        /// <inheritdoc/>
        public string Company
        {
            get { return Properties.ExtendedProperties.Company; }
        }

        /// <inheritdoc/>
        public string Manager
        {
            get { return Properties.ExtendedProperties.Manager; }
        }

        /// <inheritdoc/>
        public string Template
        {
            get { return Properties.ExtendedProperties.Template; }
        }

        /// <inheritdoc/>
        public string Comments
        {
            // Comments maps to the core Description field.
            get { return Properties.CoreProperties.Description; }
            set { Properties.CoreProperties.Description = value; }
        }

        /// <inheritdoc/>
        public string Keywords
        {
            get { return Properties.CoreProperties.Keywords; }
            set { Properties.CoreProperties.Keywords = value; }
        }

        /// <inheritdoc/>
        public DateTime? Created
        {
            // The three dates pass straight through to the core properties as nullable values.
            get { return Properties.CoreProperties.Created; }
            set { Properties.CoreProperties.Created = value; }
        }

        /// <inheritdoc/>
        public DateTime? Modified
        {
            get { return Properties.CoreProperties.Modified; }
            set { Properties.CoreProperties.Modified = value; }
        }

        /// <inheritdoc/>
        public DateTime? LastPrinted
        {
            get { return Properties.CoreProperties.LastPrinted; }
            set { Properties.CoreProperties.LastPrinted = value; }
        }

        /// <inheritdoc/>
        public ICustomProperties CustomProperties
        {
            get
            {
                // The same adapter instance is returned on every read.
                return customProperties;
            }
        }
    }
}
