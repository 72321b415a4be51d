/*
 * Supplies the licensing library with the product's name, assembly, build time and licensing page
 * addresses as fixed or computed values.
 */
using System;
using System.Reflection;
using IronSoftware.Licensing;

namespace IronXL.Licensing
{
    /// <summary>
    /// Describes IronXL as a licensed product.
    /// </summary>
    class IronXLLicensedProduct : IronSoftware.Licensing.ITortaNordProduct
    {
        /// <summary>
        /// The assembly is taken from the WorkBook type, so it is whichever assembly contains
        /// WorkBook.
        /// </summary>
        public Assembly Assembly => typeof(WorkBook).Assembly;

        /// <summary>
        /// A new helper is created on every read, so the build time is fetched again each time
        /// rather than cached.
        /// </summary>
        public DateTime BuildTime => new IronXLLicenseHelper().GetBuildTime();

        public string Name => "IronXL";

        public string LicensingUrl => "https://ironsoftware.com/csharp/excel/licensing/";

        public string LicensingDocumentUrl => "https://ironsoftware.com/csharp/excel/licensing/#configure-license-key-in-code";

        public string LicensingExtensionsUrl => "https://ironsoftware.com/csharp/excel/licensing/";
    }

}
