/*
 * Looks up and formats message strings through a ResourceManager bound to gfvihs that is created
 * on first use. GetResourceString returns the looked-up value; it returns defaultString only when
 * the lookup hands back the key itself, and gives null when the manifest resource is missing. The
 * Format overloads check a flag taken from ConstantTable entry 1. When the flag is non-zero they
 * join the format and arguments with a separator instead of filling placeholders.
 */
using System;
using System.Resources;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class SR
    {
        private static ResourceManager s_resourceManager;
        private const string ResourceAssemblyName = "FxResources.System.ValueTuple.SR";

        private static ResourceManager ResourceManager
        {
            get
            {
                // There is no lock, so concurrent first calls may each build a manager; the last
                // assignment wins.
                ResourceManager manager = s_resourceManager;
                if (manager == null)
                {
                    manager = new ResourceManager(ResourceType);
                    s_resourceManager = manager;
                }
                return manager;
            }
        }

        /// <summary>
        /// NoInlining keeps the flag check an actual call at every use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool UsingResourceKeys()
        {
            return ConstantTable.GetInt32(1) != 0;
        }

        internal static string GetResourceString(string resourceKey, string defaultString)
        {
            string resourceString = null;
            try
            {
                resourceString = ResourceManager.GetString(resourceKey);
            }
            catch (MissingManifestResourceException)
            {
            }

            // With key "X" and default "Y", a lookup that returns "X" gives "Y". A lookup that
            // returns null gives null, because "X".Equals(null) is false.
            if (defaultString != null && resourceKey.Equals(resourceString, StringComparison.Ordinal))
            {
                return defaultString;
            }
            return resourceString;
        }

        internal static string Format(string resourceFormat, params object[] args)
        {
            // Null args returns the format unchanged with no substitution.
            if (args != null)
            {
                if (UsingResourceKeys())
                {
                    // Unlike the fixed-arity overloads, this one appends the joined arguments
                    // after the format rather than joining the format in with them.
                    return resourceFormat + string.Join(StringDecryptor.Decrypt("", 60864), args);
                }
                return string.Format(resourceFormat, args);
            }
            return resourceFormat;
        }

        internal static string Format(string resourceFormat, object p1)
        {
            if (UsingResourceKeys())
            {
                return string.Join(StringDecryptor.Decrypt("", 60780), new object[] { resourceFormat, p1 });
            }
            return string.Format(resourceFormat, new object[] { p1 });
        }

        internal static string Format(string resourceFormat, object p1, object p2)
        {
            if (UsingResourceKeys())
            {
                return string.Join(StringDecryptor.Decrypt("", 57478), new object[] { resourceFormat, p1, p2 });
            }
            return string.Format(resourceFormat, new object[] { p1, p2 });
        }

        internal static string Format(string resourceFormat, object p1, object p2, object p3)
        {
            if (UsingResourceKeys())
            {
                return string.Join(StringDecryptor.Decrypt("", 60061), new object[] { resourceFormat, p1, p2, p3 });
            }
            return string.Format(resourceFormat, new object[] { p1, p2, p3 });
        }

        internal static string FirstMessage
        {
            // The null default means a missing key is never replaced; whatever GetString returns
            // is passed through.
            get { return GetResourceString(StringDecryptor.Decrypt("", 58961), null); }
        }

        internal static string SecondMessage
        {
            get { return GetResourceString(StringDecryptor.Decrypt("", 59049), null); }
        }

        internal static Type ResourceType
        {
            get { return typeof(gfvihs); }
        }
    }
}
