/*
 * Adapts a System.ComponentModel.LicenseContext to the Babel ILicenseContext and
 * ILicenseServiceProvider interfaces. The wrapped context supplies the context name from its
 * UsageMode, services, and saved license keys. An optional FallbackContext is consulted for
 * services and settings, and on one path of its null test its Settings replace the local settings
 * field.
 */
using System;
using System.ComponentModel;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Wraps the .NET runtime license context system.
    /// </summary>
    internal sealed class RuntimeLicenseContextAdapter : Babel.Licensing.ILicenseContext, Babel.Licensing.ILicenseServiceProvider
    {
        private Babel.Licensing.ILicenseContext fallbackContext;
        private readonly System.ComponentModel.LicenseContext licenseContext;
        /// <summary>
        /// Created in the constructor, so on the local path the getter returns null only if null is
        /// assigned through the setter.
        /// </summary>
        private Babel.Licensing.ContextSettings settings;

        public RuntimeLicenseContextAdapter(System.ComponentModel.LicenseContext context)
        {
            int missing;
			if (context != null)
			{
				missing = 0;
			}
			else
			{
				missing = 1;
			}
			if (((missing != 0 ? gfviii.cnjjhw(1) : gfviii.cnjjhw(0)) == 0 ? 0 : 1) == 0)
			{
				throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 57346), gfviii.cnjjhw(656)));
			}
			licenseContext = context;
			settings = new Babel.Licensing.ContextSettings();
        }
		public string ContextName
		{
		get 
			{
				int runtime;
				// Only the Runtime usage mode is told apart; every other mode gives the other
				// name.
				if (licenseContext.UsageMode != LicenseUsageMode.Runtime)
				{
					runtime = 0;
				}
				else
				{
					runtime = 1;
				}
				if (((runtime != 0 ? gfviii.cnjjhw(0) : gfviii.cnjjhw(1)) == 0 ? 0 : 1) == 0)
				{
					return gfvgif.fmuscf(gfviil.cnjjig("", 62740), gfviii.cnjjhw(657));
				}
				return gfvgif.fmuscf(gfviil.cnjjig("", 63406), gfviii.cnjjhw(658));
			}
		}
        public Babel.Licensing.ILicenseContext FallbackContext
        {
            get { return fallbackContext; }
            set { fallbackContext = value; }
        }

        public Babel.Licensing.ContextSettings Settings
        {
            get
            {
				int missing;
				if (fallbackContext != null)
				{
					missing = 0;
				}
				else
				{
					missing = 1;
				}
				if (((missing != 0 ? gfviii.cnjjhw(0) : gfviii.cnjjhw(1)) == 0 ? 0 : 1) == 0)
				{
					return fallbackContext.Settings;
				}
				return settings;
            }
            // The setter always writes the local field, so when the getter reads the fallback's
            // Settings, a value set here is not what it returns.
            set { settings = value; }
        }

        public object GetService(Type type)
        {
			// The wrapped context is asked first; the null test on its answer decides whether the
			// fallback is consulted or that answer is returned.
			object service = licenseContext.GetService(type);
			int found = service != null ? gfviii.cnjjhw(1) : gfviii.cnjjhw(0);
			if (found == 0)
			{
				return service;
			}
            Babel.Licensing.ILicenseContext fallback = FallbackContext;
			int hasFallback = fallback != null ? gfviii.cnjjhw(1) : gfviii.cnjjhw(0);
			if (hasFallback == 0)
			{
				return fallback.GetService(type);
			}
			return null;
        }

        public string LoadLicenseKey(Type type)
        {
            // On the base LicenseContext, GetSavedLicenseKey returns null and SetSavedLicenseKey
            // stores nothing; keys persist only with a context type that overrides them.
            return licenseContext.GetSavedLicenseKey(type, null);
        }

        public void SaveLicenseKey(Type type, string key)
        {
            licenseContext.SetSavedLicenseKey(type, key);
        }
    }
}
