using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace IronXL.Extensions
{
	internal sealed partial class hknytu
	{
		private static object syncRoot = new object();

		private static volatile Dictionary<Type, object> providerInstances;

		private static volatile Dictionary<Type, hknyvt> providers;

		/// <summary>
		/// An instance of <see cref="T:IronXL.Extensions.hknyvr" /> to use for any default licensing operations performed
		/// within this class.
		/// </summary>
		public static hknyvr tebvbp
		{
			get
			{
				return hknywi.kytmnu.iblrft;
			}
		}

		/// <summary>
		/// Associates the specified provider with the specified type.
		/// </summary>
		/// <param name="type">A <see cref="T:System.Type" /> to be associated with a <see cref="T:IronXL.Extensions.hknyvt" />.</param>
		/// <param name="provider">A <see cref="T:IronXL.Extensions.hknyvt" /> to be associated with the <see cref="T:System.Type" />.</param>
		public static void pgoely(Type type, hknyvt provider)
		{
			SetProvider(type, provider);
		}

		/// <summary>
		/// Verifies whether the provider associated with the given type can grant a license to use that type.
		/// </summary>
		/// <exception cref="T:IronXL.Extensions.hknytt">A license cannot be granted.</exception>
		/// <param name="type">The <see cref="T:System.Type" /> to check for a license.</param>
		public static void pgoelz(Type type)
		{
			hknzas license;
			if (!TryGetLicense(type, null, true, out license))
			{
				throw new hknytt(type);
			}
			if (license is IDisposable disposable)
			{
				disposable.Dispose();
			}
		}

		/// <summary>
		/// Gets an instance of <see cref="T:IronXL.Extensions.hknzas" /> that can be used to license an instance of the
		/// specified type.
		/// </summary>
		/// <returns>An instance of <see cref="T:IronXL.Extensions.hknzas" /> that provides licensing for
		/// <paramref name="type" />.</returns>
		/// <param name="type">The <see cref="T:System.Type" /> for which to retrieve a <see cref="T:IronXL.Extensions.hknzas" />.</param>
		/// <param name="instance">An object instance of <paramref name="type" /> for which to retrieve a
		/// <see cref="T:IronXL.Extensions.hknzas" />.</param>
		/// <exception cref="T:IronXL.Extensions.hknytt">A license cannot be granted.</exception>
		public static hknzas pgoema(Type type, object instance)
		{
			hknzas license;
			if (!TryGetLicense(type, instance, true, out license))
			{
				throw new hknytt(type, instance);
			}
			return license;
		}

		/// <summary>
		/// Determines whether a <see cref="T:IronXL.Extensions.hknzas" /> can be granted for the specified type.
		/// </summary>
		/// <returns>true if a <see cref="T:IronXL.Extensions.hknzas" /> can be granted; otherwise, false.</returns>
		/// <param name="type">The <see cref="T:System.Type" /> for which to retrieve a <see cref="T:IronXL.Extensions.hknzas" />.</param>
		public static bool pgoemb(Type type)
		{
			hknzas license;
			bool result = TryGetLicense(type, null, false, out license);
			if (license is IDisposable disposable)
			{
				disposable.Dispose();
			}
			return result;
		}

		/// <summary>
		/// Determines whether this instance <see cref="T:IronXL.Extensions.hknzas" /> subclass can be granted for the
		/// specified type.
		/// </summary>
		/// <returns>true if <see cref="T:IronXL.Extensions.hknzas" /> can be granted; otherwise, false.</returns>
		/// <param name="type">The <see cref="T:System.Type" /> for which to retrieve a <see cref="T:IronXL.Extensions.hknzas" />.</param>
		/// <remarks>
		/// <para>
		/// In this context, <i>instance</i> implies an (object) instance, because only that may have a license.
		/// </para>
		/// </remarks>
		public static bool pgoemc(Type type)
		{
			hknzas license;
			bool result = TryGetLicense(type, null, false, out license);
			if (license is IDisposable disposable)
			{
				disposable.Dispose();
			}
			return result;
		}

		/// <summary>
		/// Gets an instance of <see cref="T:IronXL.Extensions.hknzas" /> that can be used to license an instance of the specified type.
		/// </summary>
		/// <returns>true if a <see cref="T:IronXL.Extensions.hknzas" /> can be granted; otherwise, false.</returns>
		/// <param name="type">The <see cref="T:System.Type" /> for which to retrieve a <see cref="T:IronXL.Extensions.hknzas" />.</param>
		/// <param name="instance">An object instance of <paramref name="type" /> for which to retrieve a <see cref="T:IronXL.Extensions.hknzas" />.</param>
		/// <param name="license">When the method returns, contains an instance of
		/// <see cref="T:IronXL.Extensions.hknzas" /> that you can use to license the specified type. This
		/// parameter is treated as uninitialized.</param>
		public static bool pgoemd(Type type, object instance, out hknzas license)
		{
			return TryGetLicense(type, instance, false, out license);
		}

		/// <summary>Retrieves a license for the specified type and instance.</summary>
		private static bool TryGetLicense(Type type, object instance, bool allowExceptions, out hknzas license)
		{
			return GetLicenseCore(tebvbp, type, instance, allowExceptions, out license);
		}

		/// <summary>
		/// Retrieves a license for the specified type and instance, checking the base types when no instance is given.
		/// </summary>
		private static bool GetLicenseCore(hknyvr context, Type type, object instance, bool allowExceptions, out hknzas license)
		{
			license = null;
			hknyvt provider = GetProvider(type);
			if (provider == null && !pgoemi(type))
			{
				LicenseProviderAttribute attribute = (LicenseProviderAttribute)hknyzm.qmceoc(type, typeof(LicenseProviderAttribute), false);
				if (attribute != null)
				{
					Type providerType = attribute.LicenseProvider;
					provider = GetProviderInstance(providerType);
					if (provider == null)
					{
						provider = (hknyvt)hknyzm.qmceoa(providerType);
					}
				}
				SetProvider(type, provider);
			}
			if (provider != null)
			{
				try
				{
					license = provider.GetLicense(context, type, instance);
				}
				catch (Exception)
				{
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
			bool result = true;
			if (instance != null)
			{
				return result;
			}
			Type baseType = type.BaseType;
			if (baseType != typeof(object) && baseType != null)
			{
				if (license is IDisposable disposable)
				{
					disposable.Dispose();
				}
				result = GetLicenseCore(context, baseType, null, allowExceptions, out license);
				if (license is IDisposable baseDisposable)
				{
					baseDisposable.Dispose();
				}
				license = null;
			}
			return result;
		}

		/// <summary>Gets the cached provider instance of the specified provider type.</summary>
		private static hknyvt GetProviderInstance(Type providerType)
		{
			lock (syncRoot)
			{
				if (providerInstances != null)
				{
					if (providerInstances.TryGetValue(providerType, out var value))
					{
						return (hknyvt)value;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Caches the provider for the specified type and the provider instance for its own type.
		/// </summary>
		private static void SetProvider(Type type, hknyvt provider)
		{
			lock (syncRoot)
			{
				if (providers == null)
				{
					providers = new Dictionary<Type, hknyvt>();
				}
				providers[type] = provider;
				if (provider == null)
				{
					return;
				}
				if (providerInstances == null)
				{
					providerInstances = new Dictionary<Type, object>();
				}
				providerInstances[provider.GetType()] = provider;
			}
		}

		/// <summary>
		/// Gets the cached provider for the specified type.
		/// </summary>
		private static hknyvt GetProvider(Type type)
		{
			lock (syncRoot)
			{
				if (providers != null)
				{
					if (providers.TryGetValue(type, out var value))
					{
						return value;
					}
				}
				return null;
			}
		}
	}
}
