/*
 * Gives an Open XML workbook an IMetadata view over its core and extended document properties. The
 * constructor fetches the workbook's property object once, and every member then reads or writes
 * through it. Custom properties are wrapped in XLSXCustomProperties over the same object.
 */
using NPOI;
using NPOI.XSSF.UserModel;
using System;

namespace IronXL.Metadata
{
    internal class XLSXMetadata : IMetadata
    {
        internal XLSXMetadata(XSSFWorkbook workbook)
        {
            // Kept for the life of this object, so later edits go to this one properties instance.
            _properties = workbook.GetProperties();
            this.CustomProperties = new XLSXCustomProperties(this._properties.CustomProperties);
        }

        private readonly POIXMLProperties _properties;

        /// <summary>
        /// Author maps to the core Creator field, and Comments (below) maps to the core Description
        /// field.
        /// </summary>
        public string Author { get => _properties.CoreProperties.Creator; set => _properties.CoreProperties.Creator = value; }
        public string Title { get => _properties.CoreProperties.Title; set => _properties.CoreProperties.Title = value; }
        public string Subject { get => _properties.CoreProperties.Subject; set => _properties.CoreProperties.Subject = value; }
        /// <summary>
        /// ApplicationName, Company, Manager and Template come from the extended properties and
        /// have only getters here. For this format they can be read but not set through this class.
        /// </summary>
        public string ApplicationName { get => _properties.ExtendedProperties.Application; }
        public string Category { get => _properties.CoreProperties.Category; set => _properties.CoreProperties.Category = value; }
        public string Company { get => _properties.ExtendedProperties.Company; }
        public string Manager { get => _properties.ExtendedProperties.Manager; }
        public string Template { get => _properties.ExtendedProperties.Template; }

        public string Comments { get => _properties.CoreProperties.Description; set => _properties.CoreProperties.Description = value; }
        public string Keywords { get => _properties.CoreProperties.Keywords; set => _properties.CoreProperties.Keywords = value; }
        public DateTime? Created { get => _properties.CoreProperties.Created; set => _properties.CoreProperties.Created = value; }
        public DateTime? Modified { get => _properties.CoreProperties.Modified; set => _properties.CoreProperties.Modified = value; }
        public DateTime? LastPrinted { get => _properties.CoreProperties.LastPrinted; set => _properties.CoreProperties.LastPrinted = value; }

        public ICustomProperties CustomProperties                       { get;}
    }
}
