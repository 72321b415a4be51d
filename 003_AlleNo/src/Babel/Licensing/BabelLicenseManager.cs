/*
 * Finds a license provider for a type and asks it for a license, with public entry points that
 * throw, return a bool, or hand back the license. Providers come from explicit registration or, on
 * first use, from the type's LicenseProviderAttribute, and the result is stored in
 * licenseProviders even when it is null. Provider instances are also kept in cachedLicenses by
 * provider class, so types naming the same class share one instance. Both maps are created lazily
 * and are read and written only under synchronizationLock.
 */
namespace Babel.Licensing
{
using System;
using System.Collections.Generic;
using System.ComponentModel;

internal sealed partial class BabelLicenseManager
{
    /// <summary>
    /// Provider instances keyed by their own runtime type, not by the licensed type.
    /// </summary>
    private static volatile Dictionary<Type, object> cachedLicenses;
    /// <summary>
    /// Licensed type to provider; a null value records that the attribute lookup found no provider.
    /// </summary>
    private static volatile Dictionary<Type, ILicenseProvider> licenseProviders;
    private static object synchronizationLock = new object();

    public static ILicenseContext CurrentContext => LicenseServices.Current.LicenseContext;

    public static void RegisterLicenseProvider(Type type, ILicenseProvider provider) => RegisterLicenseProviderInternal(type, provider);

    public static ILicenseProvider GetLicenseProvider(Type type) => GetLicenseProviderInternal(type);

    /// <summary>
    /// Provider exceptions propagate here, and the license is disposed because it is never
    /// returned.
    /// </summary>
    public static void Validate(Type type)
    {
        ILicense license;
        if (!IsValidInternal(type, null, true, out license))
        {
            throw new BabelLicenseException(type);
        }

        if (license is IDisposable disposable)
        {
            disposable.Dispose();
        }
    }

    /// <summary>
    /// The license is returned undisposed, so the caller owns disposing it.
    /// </summary>
    public static ILicense Validate(Type type, object instance)
    {
        ILicense license;
        if (!IsValidInternal(type, instance, true, out license))
        {
            throw new BabelLicenseException(type, instance);
        }

        return license;
    }

    /// <summary>
    /// Provider exceptions are swallowed and simply give false; same behaviour as IsValid(Type).
    /// </summary>
    public static bool IsLicensed(Type type)
    {
        ILicense license;
        bool valid = IsValidInternal(type, null, false, out license);
        if (license is IDisposable disposable)
        {
            disposable.Dispose();
        }

        return valid;
    }

    public static bool IsValid(Type type)
    {
        ILicense license;
        bool valid = IsValidInternal(type, null, false, out license);
        if (license is IDisposable disposable)
        {
            disposable.Dispose();
        }

        return valid;
    }

    public static bool IsValid(Type type, object instance, out ILicense license) => IsValidInternal(type, instance, false, out license);

    private static bool IsValidInternal(Type type, object instance, bool allowExceptions, out ILicense license)
    {
        return IsValidInternal(CurrentContext, type, instance, allowExceptions, out license);
    }

    /// <summary>
    /// The base-type walk happens only when the type has no provider. For example, after
    /// RegisterLicenseProvider(typeof(Base), p), checking Derived with no attribute records null
    /// for Derived, then recurses to Base and uses p. A provider that returns null ends the check
    /// with false, without trying the base type.
    /// </summary>
    private static bool IsValidInternal(ILicenseContext context, Type type, object instance,
                                        bool allowExceptions, out ILicense license)
    {
        license = null;
        var provider = GetLicenseProvider(type);
        if (provider == null && !IsLicenseProviderRegistered(type))
        {
            var providerAttribute =
                (LicenseProviderAttribute)Attribute.GetCustomAttribute(type,
                                                                       typeof(LicenseProviderAttribute), true);
            if (providerAttribute != null)
            {
                var providerType = providerAttribute.LicenseProvider;
                // An existing instance of the provider class is reused; otherwise Activator needs
                // a public parameterless constructor, and its failure is not caught here.
                provider = GetCachedLicenseProvider(providerType);
                if (provider == null)
                {
                    provider = (ILicenseProvider)Activator.CreateInstance(providerType);
                }
            }

            RegisterLicenseProviderInternal(type, provider);
        }

        if (provider != null)
        {
            try
            {
                license = provider.GetLicense(context, type, instance);
            }
            catch (Exception)
            {
                // When exceptions are not allowed, license stays null and the check returns false.
                if (allowExceptions)
                {
                    throw;
                }
            }

            if (license == null)
            {
                return false;
            }
        }

        // With an instance supplied and no provider, there is no base-type walk and the result is
        // false.
        if (license == null && instance == null)
        {
            Type baseType = type.BaseType;
            if (baseType == null || baseType == typeof(object))
            {
                return false;
            }

            if (!IsValidInternal(context, baseType, null, allowExceptions, out license))
            {
                return false;
            }
        }

        return license != null;
    }

    private static ILicenseProvider GetCachedLicenseProvider(Type type)
    {
        lock (synchronizationLock)
        {
            if (cachedLicenses != null && cachedLicenses.TryGetValue(type, out var provider))
            {
                return (ILicenseProvider)provider;
            }
        }

        return null;
    }

    /// <summary>
    /// Replaces any earlier mapping for the type, and caches the provider under its class so a
    /// later attribute naming that class gets this instance.
    /// </summary>
    private static void RegisterLicenseProviderInternal(Type type, ILicenseProvider provider)
    {
        lock (synchronizationLock)
        {
            if (licenseProviders == null)
            {
                licenseProviders = new Dictionary<Type, ILicenseProvider>();
            }

            licenseProviders[type] = provider;
            if (provider != null)
            {
                if (cachedLicenses == null)
                {
                    cachedLicenses = new Dictionary<Type, object>();
                }

                cachedLicenses[provider.GetType()] = provider;
            }
        }
    }

    private static ILicenseProvider GetLicenseProviderInternal(Type type)
    {
        lock (synchronizationLock)
        {
            if (licenseProviders != null)
            {
                if (licenseProviders.TryGetValue(type, out var provider))
                {
                    return provider;
                }
            }
        }

        return null;
    }
}
}
