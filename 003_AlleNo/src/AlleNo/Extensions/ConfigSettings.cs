/*
 * Exposes static members that forward to mafiwz. AppSettings returns mafiwz.gplkqo, and GetConfig
 * passes a section name to mafiwz.josvsk. Both are marked obsolete, so callers get a compiler
 * warning.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;

namespace AlleNo.Extensions
{
    internal sealed class ConfigSettings
    {
        /// <summary>
        /// The class holds no state, and the internal constructor keeps outside assemblies from
        /// creating instances.
        /// </summary>
        internal ConfigSettings()
        {
        }

        [Obsolete("ConfigurationSettings.AppSettings has been deprecated. Use System.Configuration.ConfigurationManager.AppSettings instead.")]
        public static NameValueCollection AppSettings
        {
            get
            {
                return mafiwz.gplkqo;
            }
        }

        [Obsolete("ConfigurationSettings.GetConfig has been deprecated. Use System.Configuration.ConfigurationManager.GetSection instead.")]
        public static object GetConfig(string sectionName)
        {
            return mafiwz.josvsk(sectionName);
        }
    }
}
