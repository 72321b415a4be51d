/*
 * Copies another fkgkrl's assembly, build time, name and licensing URLs into read-only fields when
 * constructed, then exposes them through fkgkrl. Name is replaced by a fixed string from fkgozf,
 * while the source's name is moved to jgkheg. Each source property is read once, so later changes
 * to the source are not seen.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal sealed class fkgktg : fkgkrl
    {
        private readonly Assembly assembly;
        private readonly DateTime buildTime;
        private readonly string name;
        private readonly string extensionName;
        private readonly string licensingUrl;
        private readonly string licensingDocumentUrl;
        private readonly string licensingExtensionsUrl;
        public Assembly Assembly
        {
            get { return assembly; }
        }
        public DateTime BuildTime
        {
            get { return buildTime; }
        }
        public string Name
        {
            get { return name; }
        }
        public string jgkheg
        {
            get { return extensionName; }
        }
        public string LicensingUrl
        {
            get { return licensingUrl; }
        }
        public string LicensingDocumentUrl
        {
            get { return licensingDocumentUrl; }
        }
        public string LicensingExtensionsUrl
        {
            get { return licensingExtensionsUrl; }
        }

        /// <summary>
        /// extensionInformation must not be null, since its members are read straight away.
        /// </summary>
        public fkgktg(fkgkrl extensionInformation)
        {
            assembly = extensionInformation.Assembly;
            name = fkgozf.fmodpk(521321);
            extensionName = extensionInformation.Name;
            buildTime = extensionInformation.BuildTime;
            licensingUrl = extensionInformation.LicensingUrl;
            licensingDocumentUrl = extensionInformation.LicensingDocumentUrl;
            licensingExtensionsUrl = extensionInformation.LicensingExtensionsUrl;
        }
    }
}
