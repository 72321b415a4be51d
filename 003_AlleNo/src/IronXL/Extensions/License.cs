/*
 * Resolves, caches and runs license providers for a type and then for each of its base classes,
 * and adapts such providers to the System.ComponentModel licensing API. The LicensingManager
 * caches share one lock. A provider is found first in the per-type cache and otherwise through the
 * type's LicenseProviderAttribute, where one instance of each provider type is reused. The file
 * also holds a decompression routine that reads a decoder properties header ahead of the payload,
 * and the index state helpers used by that kind of decoder.
 */
using System.ComponentModel;
using System.IO;

namespace IronXL.Extensions
{
    internal sealed partial class LicensingManager
    {
        /// <summary>
        /// Maps a provider's runtime type to the one instance in use, so types whose attribute
        /// names the same provider type share it.
        /// </summary>
        private static volatile System.Collections.Generic.Dictionary<System.Type, object> providerInstances;

        /// <summary>
        /// Maps a licensed type to its provider. A null value is stored when none was found, but
        /// GetCachedProvider returns null for that and for a missing key alike.
        /// </summary>
        private static volatile
            System.Collections.Generic.Dictionary<System.Type, yexmxd>
            providers;

        /// <summary>
        /// Read once per validation and passed unchanged down the whole base-type recursion.
        /// </summary>
        public static yexmxb CurrentContext
        {
get { return yexmxv.llpcrl.asdqym; }
}

        /// <summary>
        /// Pre-seeds the cache so the attribute is never consulted for this type, replacing any
        /// earlier entry.
        /// </summary>
        public static void RegisterProvider(System.Type type, yexmxd provider)
        {
            CacheProvider(type, provider);
        }

        /// <summary>
        /// Provider exceptions propagate because allowExceptions is true. Any license obtained is
        /// disposed because this overload hands nothing back.
        /// </summary>
        public static void Validate(System.Type type)
        {
            yexmwv license;
            bool isValid = ValidateInternal(type, null, true, out license);
            if (!isValid)
            {
                throw new yexmuu(type);
            }

            if (license is System.IDisposable)
            {
                ((System.IDisposable) (object) license).Dispose();
            }
        }

        /// <summary>
        /// The caller owns the returned license. When instance is null and type has a base class
        /// other than object, the recursion disposes and clears it, so null is returned even on
        /// success.
        /// </summary>
        public static yexmwv Validate(System.Type type, object instance)
        {
            yexmwv license;
            if (!ValidateInternal(type, instance, true, out license))
            {
                throw new yexmuu(type, instance);
            }

            return license;
        }

        /// <summary>
        /// Provider exceptions become false here. The finally still disposes a license if
        /// ValidateInternal throws, for example from the attribute lookup.
        /// </summary>
        public static bool IsValid(System.Type type)
        {
            yexmwv license = null;
            bool isValid;
            try
            {
                isValid = ValidateInternal(type, null, false, out license);
            }
            finally
            {
                if (license is System.IDisposable)
                {
                    ((System.IDisposable) (object) license).Dispose();
                }
            }

            return isValid;
        }

        /// <summary>
        /// Behaves exactly like IsValid(Type).
        /// </summary>
        public static bool IsLicensed(System.Type type)
        {
            yexmwv license = null;
            bool isValid;
            try
            {
                isValid = ValidateInternal(type, null, false, out license);
            }
            finally
            {
                if (license is System.IDisposable)
                {
                    ((System.IDisposable) (object) license).Dispose();
                }
            }

            return isValid;
        }

        /// <summary>
        /// Never rethrows provider exceptions. The caller must dispose the license it receives.
        /// </summary>
        public static bool IsValid(System.Type type, object instance, out yexmwv license)
        {
            return ValidateInternal(type, instance, false, out license);
        }

        private static bool ValidateInternal(System.Type type, object instance, bool allowExceptions,
                                   out yexmwv license)
        {
            return ValidateInternalRecursive(CurrentContext, type, instance, allowExceptions, out license);
        }

        /// <summary>
        /// Checks type and then walks BaseType until object, stopping at the first failure. For C :
        /// B : object with no instance, C's license is checked and disposed, then B's result is
        /// returned and license ends null. A level without a provider counts as passing.
        /// </summary>
        private static bool ValidateInternalRecursive(yexmxb context, System.Type type, object instance, bool allowExceptions,
                                   out yexmwv license)
        {
            license = null;
            yexmxd provider = GetCachedProvider(type);
            // Attribute lookup happens only when nothing usable is cached and twqhrg rejects the
            // type.
            if (provider == null && !twqhrg(type))
            {
                var
                    attribute
                        = (System.ComponentModel.LicenseProviderAttribute
                            ) yexnbj.qwjktv(
                            type,
                            typeof(System.ComponentModel
                                        .LicenseProviderAttribute), false);
                if (attribute != null)
                {
                    System.Type providerType = attribute.LicenseProvider;
                    // Reuses a provider instance already created for the same provider type.
                    provider = GetCachedProviderInstance(providerType);
                    if (provider == null)
                    {
                        provider = (yexmxd) yexnbj.qwjktv(providerType);
                    }
                }

                // Cached even when null, and registers the instance for reuse by its runtime type.
                CacheProvider(type, provider);
            }

            if (provider != null)
            {
                try
                {
                    license = provider.GetLicense(context, type, instance);
                }
                catch (System.Exception)
                {
                    if (allowExceptions)
                    {
                        throw;
                    }
                }

                // A provider that returns no license fails this level.
                if (license == null)
                {
                    return false;
                }
            }

            var isValid = true;
            // With an instance, only the given type is checked and the license is handed back
            // undisposed.
            if (instance != null)
            {
                return isValid;
            }

            var baseType = type.BaseType;
            if (baseType == typeof(object) || baseType == null)
            {
                return isValid;
            }

            // Disposed before recursing because the out parameter is overwritten by the base-type
            // call.
            if (license is System.IDisposable)
            {
                ((System.IDisposable) (object) license).Dispose();
            }

            isValid = ValidateInternalRecursive(context, baseType, null, allowExceptions, out license);
            if (license is System.IDisposable)
            {
                ((System.IDisposable) (object) license).Dispose();
            }

            // Cleared so callers never receive the disposed base-type license.
            license = null;
            return isValid;
        }

        private static yexmxd GetCachedProviderInstance(System.Type providerType)
        {
            lock (internalSyncObject)
            {
                if (providerInstances != null)
                {
                    if (providerInstances.TryGetValue(providerType, out var instance))
                    {
                        return (yexmxd) instance;
                    }
                }

                return null;
            }
        }

        private static void CacheProvider(System.Type type, yexmxd provider)
        {
            lock (internalSyncObject)
            {
                // Both dictionaries are created lazily on first write, inside the lock.
                if (providers == null)
                {
                    providers
                        = new System.Collections.Generic
                            .Dictionary<System.Type, yexmxd>();
                }

                providers[type] = provider;
                if (provider != null)
                {
                    if (providerInstances == null)
                    {
                        providerInstances = new System.Collections.Generic
                                     .Dictionary<System.Type, object>();
                    }

                    // Keyed by the runtime type, which is what a later attribute lookup on another
                    // type will ask for.
                    providerInstances[provider.GetType()] = provider;
                }
            }
        }

        private static yexmxd GetCachedProvider(System.Type type)
        {
            lock (internalSyncObject)
            {
                if (providers != null)
                {
                    if (providers.TryGetValue(type, out var provider))
                    {
                        return provider;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Guards both provider dictionaries across threads.
        /// </summary>
        private static object internalSyncObject = new object();
    }

    /// <summary>
    /// Lets a yexmxd implementation act as a framework LicenseProvider. Subclasses implement only
    /// the yexmxd overload and reuse this adapter.
    /// </summary>
    internal abstract class LicenseProviderBase : System.ComponentModel.LicenseProvider,
                                    yexmxd
    {
        public abstract yexmwv GetLicense(yexmxb context, System.Type type,
                                          object instance);

        public override System.ComponentModel.License GetLicense(
            System.ComponentModel.LicenseContext context, System.Type type,
            object instance, bool allowExceptions)
        {
            // Returns null without throwing, even when allowExceptions is true.
            if (context == null)
            {
                return null;
            }

            yexmwv license;
            try
            {
                var wrappedContext = new yexmyb(context);
                // The wrapped context carries the same value as LicensingManager.CurrentContext.
                wrappedContext.pojbci = yexmxv.llpcrl.asdqym;
                license = GetLicense(wrappedContext, type, instance);
                if (license == null)
                {
                    return null;
                }

                // A result that already derives from License is returned as is. Any other result
                // is wrapped in yexmur.
                var frameworkLicense = license as System.ComponentModel.License;
                if (frameworkLicense != null)
                {
                    return frameworkLicense;
                }

                return new yexmur(license);
            }
            catch (System.Exception exception)
            {
                // The original exception becomes the inner exception. Without allowExceptions,
                // null is returned.
                if (allowExceptions)
                {
                    throw new System.ComponentModel.LicenseException(type,
                    instance, exception.Message, exception);
                }
            }

            return null;
        }

        protected LicenseProviderBase()
        {
        }
    }

    internal static class CompressionHelper
    {
        /// <summary>
        /// Reads a fixed-size properties header from the start of data to configure the decoder,
        /// then decodes the remaining bytes into memory. Both -1 arguments are passed as sizes.
        /// </summary>
        public static byte[] Decompress(byte[] data)
        {
            byte[] result = null;
            var decoder = new yexmvd();
            var output = new System.IO.MemoryStream();
            using (output)
            {
                using (var input = new System.IO.MemoryStream(data))
                {
                    var properties = new byte[yexryu.qobowp(2)];
                    input.Read(properties, yexryu.qobowp(1), yexryu.qobowp(2));
                    decoder.fpyutw(properties);
                    decoder.fpyutw(input, output, -1L, -1L);
                }

                result = output.ToArray();
            }

            return result;
        }
    }

    internal abstract class CoderBase
    {
        /// <summary>
        /// Subtracts a fixed minimum and clamps the result to an upper bound. A length below that
        /// minimum wraps around as uint, exceeds the bound and so gets the clamped value.
        /// </summary>
        public static uint GetLenToPosState(uint length)
        {
            length -= (uint) yexryu.qobowp(3);

            if (length < yexryu.qobowp(5))
            {
                return length;
            }

            return (uint) yexryu.qobowp(4);
        }

        protected CoderBase()
        {
        }

        public struct State
        {
            /// <summary>
            /// The current state number. Every Update method chooses its next value by comparing it
            /// with the same threshold that IsCharState uses.
            /// </summary>
            public uint Index;

            public void Init()
            {
                Index = (uint) yexryu.qobowp(1);
            }

            /// <summary>
            /// The loop runs at most once since both branches return. Below the threshold the index
            /// resets to its initial value, and otherwise it drops by one of two amounts depending
            /// on its size.
            /// </summary>
            public void UpdateChar()
            {
                var current = Index;
                while (current >= yexryu.qobowp(5))
                {
                    if (Index < yexryu.qobowp(26))
                    {
                        Index -= (uint) yexryu.qobowp(4);
                        return;
                    }

                    Index -= (uint) yexryu.qobowp(9);
                    return;
                }

                Index = (uint) yexryu.qobowp(1);
            }

            /// <summary>
            /// Each of the three Update methods picks one of two fixed states, depending on whether
            /// the current state passes IsCharState.
            /// </summary>
            public void UpdateMatch()
            {
                Index = (uint) (Index < yexryu.qobowp(8) ? yexryu.qobowp(8)
                         : yexryu.qobowp(26));
            }

            public void UpdateRep()
            {
                Index = (uint) (Index < yexryu.qobowp(8) ? yexryu.qobowp(12)
                         : yexryu.qobowp(28));
            }

            public void UpdateShortRep()
            {
                Index = (uint) (Index < yexryu.qobowp(8) ? yexryu.qobowp(29)
                         : yexryu.qobowp(28));
            }

            public bool IsCharState()
            {
                return Index < yexryu.qobowp(8);
            }
        }
    }
}
