/*
 * Resolves a license restriction for a type by finding a restriction provider through the type's
 * inherited LicenseRestrictionProviderAttribute, and caches the outcome in two lazily created
 * static dictionaries. GetRestriction does the attribute lookup only on a type's first request,
 * and later calls reuse the cached provider or the cached absence of one.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    internal sealed class LicenseRestrictionProviderCache
    {
        /// <summary>
        /// Keyed by the requested type; a null value records that no provider was found, so the
        /// attribute is not read again.
        /// </summary>
        private static Dictionary<Type, object> providers;
        /// <summary>
        /// Keyed by each provider's own runtime type, not by the requested type.
        /// </summary>
        private static Dictionary<Type, LicenseRestrictionProvider> providerInstances;

        private static LicenseRestrictionProvider GetCachedProvider(Type type)
        {
            if (providers != null && providers.TryGetValue(type, out var provider))
            {
                return (LicenseRestrictionProvider)provider;
            }

            return null;
        }

        private static bool IsProviderCached(Type type)
        {
            if (providers != null)
            {
                return providers.ContainsKey(type);
            }

            return false;
        }

        private static LicenseRestrictionProvider GetCachedProviderInstance(Type type)
        {
            if (providerInstances != null && providerInstances.TryGetValue(type, out var provider))
            {
                return provider;
            }

            return null;
        }

        private static void CacheProvider(Type type, LicenseRestrictionProvider provider)
        {
            if (providers == null)
            {
                providers = new Dictionary<Type, object>();
            }

            providers[type] = provider;

            if (provider == null)
            {
                return;
            }

            if (providerInstances == null)
            {
                providerInstances = new Dictionary<Type, LicenseRestrictionProvider>();
            }

            providerInstances[provider.GetType()] = provider;
        }

        public static Restriction GetRestriction(string key, ILicenseContext context, Type type, object instance)
        {
            var provider = GetCachedProvider(type);

            // A null from GetCachedProvider can mean either "not cached yet" or "cached as having
            // none", and only the first case runs the lookup below.
            if (provider == null && !IsProviderCached(type))
            {
                var attribute = (LicenseRestrictionProviderAttribute)Attribute.GetCustomAttribute(type, typeof(LicenseRestrictionProviderAttribute), true);
                if (attribute != null)
                {
                    _ = attribute.LicenseRestrictionProvider;

                    provider = GetCachedProviderInstance(type);

                    if (provider == null)
                    {
                        provider = (LicenseRestrictionProvider)Activator.CreateInstance(type);
                    }
                }

                // Runs even when provider is null, so a type without the attribute is remembered
                // as having none.
                CacheProvider(type, provider);
            }

            Restriction restriction = null;

            if (provider != null)
            {
                restriction = provider.GetLicenseRestriction(key, type, instance);
            }

            // Null when the type has no provider.
            return restriction;
        }
    }
}
