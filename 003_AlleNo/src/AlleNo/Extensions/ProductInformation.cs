/*
 * Supplies product details for the IronXL assembly as a vnhvbw. The assembly is the one that
 * defines WorkBook, and the build date comes from a new IronXLLicenseHelper on each read. Every
 * string property returns vnhvdu.yspvfh with its own fixed number. Nothing is cached, so each read
 * repeats its lookup.
 */
using IronXL;
using IronXL.Licensing;
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Diagnostics information for IronXL
    /// </summary>
    internal class ProductInformation : vnhvbw
    {
        /// <inheritdoc/> 
        public Assembly Assembly
        {
            get
            {
                // Taken from typeof(WorkBook), not from the calling or executing assembly.
                return typeof(WorkBook).Assembly;
            }
        }

        /// <inheritdoc/> 
        public DateTime BuildDate
        {
            get
            {
                // A fresh IronXLLicenseHelper is created on every read; the date is whatever its
                // GetBuildTime returns.
                return new IronXLLicenseHelper().GetBuildTime();
            }
        }
        /// <inheritdoc/> 
        public string BuildProduct
        {
            get
            {
                // The string comes from vnhvdu.yspvfh with a fixed number, the same way as each
                // string property below, with a different number per property.
                return vnhvdu.yspvfh(12905);
            }
        }

        /// <inheritdoc/> 
        public string BuildTime
        {
            get
            {
                return vnhvdu.yspvfh(12898);
            }
        }

        /// <inheritdoc/> 
        public string BuildVersion
        {
            get
            {
                return vnhvdu.yspvfh(12881);
            }
        }

        /// <inheritdoc/> 
        public string ImplementingDesktopProject
        {
            get
            {
                return vnhvdu.yspvfh(12950);
            }
        }

        /// <inheritdoc/> 
        public string ImplementingMauiProject
        {
            get
            {
                return vnhvdu.yspvfh(13018);
            }
        }

        /// <inheritdoc/> 
        public string ImplementingMvcProject
        {
            get
            {
                return vnhvdu.yspvfh(13079);
            }
        }

        /// <inheritdoc/> 
        public string ImplementingNetCoreConsoleProject
        {
            get
            {
                return vnhvdu.yspvfh(13148);
            }
        }

        /// <inheritdoc/> 
        public string ImplementingNetFrameworkConsoleProject
        {
            get
            {
                return vnhvdu.yspvfh(13201);
            }
        }

        /// <inheritdoc/> 
        public string ImplementingNetFrameworkWcfWebServiceProject
        {
            get
            {
                return vnhvdu.yspvfh(13253);
            }
        }

        /// <inheritdoc/> 
        public string ImplementingNetFrameworkWebFormProject
        {
            get
            {
                return vnhvdu.yspvfh(12350);
            }
        }

        /// <inheritdoc/> 
        public string ImplementingNetFrameworkWebProject
        {
            get
            {
                return vnhvdu.yspvfh(12340);
            }
        }
    }
}
