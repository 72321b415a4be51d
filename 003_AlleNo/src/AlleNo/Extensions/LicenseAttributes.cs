/*
 * Declares two class attributes that CachedLicense reads by reflection: one supplies the type name
 * used in license file names, the other selects binary or text storage.
 */
using System;


namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Class)]
    internal class LicenseFileTypeAttribute : Attribute
    {
        readonly string typeName;
        public string TypeName
        {
            get
            {
                return typeName;
            }
        }

        /// <summary>
        /// The argument becomes TypeName, which takes the place of the class-derived name in file
        /// names.
        /// </summary>
        public LicenseFileTypeAttribute(string extension)
        {
            typeName = extension;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class LicenseFileFormatAttribute : Attribute
    {
        readonly bool useBinaryFormat;
        public bool UseBinaryFormat
        {
            get
            {
                return useBinaryFormat;
            }
        }
        public LicenseFileFormatAttribute(bool useBinFormat)
        {
            useBinaryFormat = useBinFormat;
        }
    }
}
