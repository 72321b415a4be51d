/*
 * Resolves and memoizes, per property type, the LicenseRestrictionProvider that turns a license
 * value into a Restriction. GetLicenseRestriction checks the static caches first. Only on a miss
 * does it read the type's LicenseRestrictionProviderAttribute and build or reuse a provider. The
 * result, including a null outcome, is recorded through AddToCache so the attribute lookup runs
 * once per type.
 */
using Babel.Licensing;
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal sealed class LicenseRestrictionPlan
    {
        /// <summary>
        /// Keyed by property type; a null value records that the type has no provider, which
        /// ContainsInCache tells apart from a type never looked up. Created lazily on the first
        /// AddToCache.
        /// </summary>
        private static Dictionary<Type, Object> _cache;

        private static Dictionary<Type, LicenseRestrictionProvider>
            _instanceCache;

        /// <summary>
        /// Returns null both for an unseen type and for a type cached as having no provider;
        /// callers use ContainsInCache to tell them apart.
        /// </summary>
        private static LicenseRestrictionProvider TryGetBuildinRestrictionProvider(Type propertyType)
        {
            if (_cache == null)
                return null;
            object provider;
            if (!LicenseRestrictionPlan._cache.TryGetValue(propertyType, out provider))
                return null;
            return (LicenseRestrictionProvider)provider;
        }

        private static bool ContainsInCache(Type propertyType)
        {
            if (_cache == null)
                return false;
            return LicenseRestrictionPlan._cache.ContainsKey(propertyType);
        }

        /// <summary>
        /// Looks in _instanceCache, whose keys are provider runtime types as written by AddToCache,
        /// not property types.
        /// </summary>
        private static LicenseRestrictionProvider GetLicenseRestrictionProviderFromCache(Type propertyType)
        {
            if (_instanceCache == null)
                return null;
            LicenseRestrictionProvider provider;
            if (!LicenseRestrictionPlan._instanceCache.TryGetValue(propertyType, out provider))
                return null;
            return provider;
        }

        private static void AddToCache(
            Type propertyType,
            LicenseRestrictionProvider instance)
        {
            // Lazy creation lets the lookup methods treat a null dictionary as empty.
            if (LicenseRestrictionPlan._cache == null)
                LicenseRestrictionPlan._cache = new Dictionary<Type, Object>();
            Dictionary<Type, Object> _cache = LicenseRestrictionPlan._cache;
            _cache[propertyType] = instance;
            // Null results stay only in _cache as a negative entry; _instanceCache holds real
            // providers only.
            if (instance == null)
                return;
            if (LicenseRestrictionPlan._instanceCache == null)
                LicenseRestrictionPlan._instanceCache = new Dictionary<Type, LicenseRestrictionProvider>();
            // One instance per concrete provider type: a later provider of the same type replaces
            // the earlier entry here.
            LicenseRestrictionPlan._instanceCache[instance.GetType()] = instance;
        }

        public static Restriction GetLicenseRestriction(
            string licenseValue,
            ILicenseContext context,
            Type propertyType,
            object currentValue)
        {
            LicenseRestrictionProvider provider = TryGetBuildinRestrictionProvider(propertyType);
            // Entering this block needs both a null provider and no entry at all, so a type cached
            // as null skips the attribute lookup and falls through to return null.
            if (provider == null && !LicenseRestrictionPlan.ContainsInCache(propertyType))
            {
                LicenseRestrictionProviderAttribute custom = (LicenseRestrictionProviderAttribute)fkgjoj.ahjdib(
                    propertyType,
                    typeof(LicenseRestrictionProviderAttribute),
                    false);
                if (custom != null)
                {
                    LicenseRestrictionProvider restrictionProvider = custom.LicenseRestrictionProvider;
                    // Fallback order: the attribute's own provider, then a cached instance, then a
                    // new one from fkgjoj.ahjdhz; whichever, even null, is cached under
                    // propertyType.
                    if (restrictionProvider == null)
                        restrictionProvider = LicenseRestrictionPlan.GetLicenseRestrictionProviderFromCache(propertyType);
                    if (restrictionProvider == null)
                        restrictionProvider = (LicenseRestrictionProvider)fkgjoj.ahjdhz(propertyType);
                    LicenseRestrictionPlan.AddToCache(propertyType, restrictionProvider);
                    provider = restrictionProvider;
                }
                else
                    LicenseRestrictionPlan.AddToCache(propertyType, null);
            }

            if (provider != null)
                return provider.GetLicenseRestriction(licenseValue, propertyType, currentValue);
            return null;
        }
    }
}
