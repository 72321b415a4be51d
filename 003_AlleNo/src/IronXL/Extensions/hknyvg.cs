/*
 * Finds the license for a type by reading the provider type named on its hknzaw attribute, then
 * asking that provider for the license. Two static dictionaries are created on first use and act
 * as caches. The first maps each requested type to its provider, including null when the type has
 * no attribute. The second keeps one provider instance per provider type, so types naming the same
 * provider share it. iismpc returns null when no provider is found.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed class hknyvg
    {
        private static Dictionary<Type, Object> providers;
        private static Dictionary<Type, hknzav> providerInstances;

        private static hknzav GetCachedProvider(Type type)
        {
            Object provider;
            if (providers != null && providers.TryGetValue(type, out provider))
                return (hknzav)provider;
            return default(hknzav);
        }

        private static bool IsProviderCached(Type type)
        {
            if (providers != null)
                return providers.ContainsKey(type);
            return false;
        }

        private static hknzav GetCachedProviderInstance(Type providerType)
        {
            hknzav provider;
            if (providerInstances != null && providerInstances.TryGetValue(providerType, out provider))
                return provider;
            return default(hknzav);
        }

        private static void CacheProvider(Type type, hknzav provider)
        {
            if (providers == null)
                providers = new Dictionary<Type, Object>();

            providers[type] = provider;

            if (provider != null)
            {
                if (providerInstances == null)
                    providerInstances = new Dictionary<Type, hknzav>();

                providerInstances[provider.GetType()] = provider;
            }
        }

        public static hknyyh iismpc(String text, hknyvr context, Type type, Object instance)
        {
            hknzav provider = GetCachedProvider(type);
            // A type cached with a null provider is present as a key, so this check stops the
            // attribute lookup from being repeated for it.
            if (provider == null && !IsProviderCached(type))
            {
                hknzaw attribute = (hknzaw)hknyzm.qmceoc(type, typeof(hknzaw), false);
                if (attribute != null)
                {
                    Type providerType = attribute.qhpouk;
                    // Reuses an instance already created for another type that names the same
                    // provider type, before creating a new one.
                    provider = GetCachedProviderInstance(providerType);
                    if (provider == null)
                    {
                        provider = (hknzav)hknyzm.qmceoa(providerType);
                    }
                }

                // Stores the result even when it is null, so a type without the attribute is
                // looked up only once.
                CacheProvider(type, provider);
            }

            hknyyh license = null;
            if (provider != null)
            {
                license = provider.dgsqtm(text, type, instance);
            }

            return license;
        }
    }
}
