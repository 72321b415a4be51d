/*
 * Finds the LicenseRestrictionProvider named by a type's LicenseRestrictionProviderAttribute and
 * asks it for a named restriction. Results are kept in two lazily created static dictionaries: one
 * maps each inspected type to its provider, and the other maps each provider type to one shared
 * instance. A type without the attribute is stored with a null provider. GetRestriction is the
 * only public entry point, and the private helpers all cope with the dictionaries not existing
 * yet.
 */
using System;
using System.Collections.Generic;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    internal sealed class LicenseRestrictionFinder
    {
        /// <summary>
        /// Holds null for types that were checked and found to have no attribute. So ContainsKey,
        /// not the stored value, tells whether a type has already been inspected.
        /// </summary>
        private static Dictionary<Type, Object> _licenseLookup;
        /// <summary>
        /// Lets several annotated types that name the same provider type share one instance instead
        /// of creating one each.
        /// </summary>
        private static Dictionary<Type, LicenseRestrictionProvider> _licenseProviders;

        private static LicenseRestrictionProvider FindCachedProvider(Type type)
        {
            if (_licenseLookup == null) return null;
            Object provider;
            if (!LicenseRestrictionFinder._licenseLookup.TryGetValue(type, out provider)) return null;
            return (LicenseRestrictionProvider)provider;
        }

        private static Boolean IsTypeCached(Type type)
        {
            if (_licenseLookup == null) return false;
            return LicenseRestrictionFinder._licenseLookup.ContainsKey(type);
        }

        private static LicenseRestrictionProvider FindProviderInstance(Type providerType)
        {
            if (_licenseProviders == null) return null;
            LicenseRestrictionProvider provider;
            LicenseRestrictionFinder._licenseProviders.TryGetValue(providerType, out provider);
            return provider;
        }

        private static void CacheProvider(Type type, LicenseRestrictionProvider provider)
        {
            if (_licenseLookup == null) LicenseRestrictionFinder._licenseLookup = new Dictionary<Type, Object>();
            LicenseRestrictionFinder._licenseLookup[type] = provider;
            // Null providers are recorded only in the type lookup, which marks the type as
            // inspected.
            if (provider == null) return;
            if (_licenseProviders == null) LicenseRestrictionFinder._licenseProviders = new Dictionary<Type, LicenseRestrictionProvider>();
            _licenseProviders[provider.GetType()] = provider;
        }

        public static Restriction GetRestriction(String restrictionName, ILicenseContext context, Type type, Object instance)
        {
            var provider = FindCachedProvider(type);
            // The attribute is read at most once per type. Later calls rely on the provider
            // already fetched above, which may be null.
            if (!IsTypeCached(type))
            {
                var attribute = (LicenseRestrictionProviderAttribute)pymnqy.rucorq(type, typeof(LicenseRestrictionProviderAttribute), false);
                if (attribute != null)
                {
                    provider = FindProviderInstance(attribute.LicenseRestrictionProvider);
                    // Activator.CreateInstance needs a public parameterless constructor on the
                    // provider type. The cast throws if the created object is not a
                    // LicenseRestrictionProvider.
                    if (provider == null) provider = (LicenseRestrictionProvider)Activator.CreateInstance(attribute.LicenseRestrictionProvider);
                    CacheProvider(type, provider);
                }
                else CacheProvider(type, null);
            }
            // Types without the attribute yield null rather than an exception.
            if (provider != null) return provider.GetLicenseRestriction(restrictionName, type, instance);
            return null;
        }
    }
}
