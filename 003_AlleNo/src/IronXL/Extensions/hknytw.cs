using System;

namespace IronXL.Extensions
{
	internal sealed class hknytw : hknyvt
	{
		private hknzaj keyHandler;

		/// <summary>Finds a license for the specified component, type, and context.</summary>
		/// <returns>A <see cref="T:IronXL.Extensions.hknzas" /> object, or null if a license was not found.</returns>
		/// <param name="context">An <see cref="T:IronXL.Extensions.hknyvr" /> object that describes where the component was instantiated.</param>
		/// <param name="type">The <see cref="T:System.Type" /> of the component.</param>
		/// <param name="instance">The instance of the component.</param>
		public hknzas GetLicense(hknyvr context, Type type, object instance)
		{
			hknzas license = null;
			try
			{
				string key = context.uwqhty(type);
				if (key != null)
				{
					license = CreateLicense(key, context, type, instance);
				}
				if (license == null)
				{
					key = FindLicenseKey(type, instance);
					if (key != null)
					{
						license = CreateLicense(key, context, type, instance);
					}
				}
				if (license != null)
				{
					context.uwqhtz(type, key);
				}
			}
			catch (Exception ex)
			{
				if (ex is hknytt)
				{
					throw;
				}
				throw new hknytt(type, instance, ex.Message, ex);
			}
			return license;
		}

		/// <summary>
		/// Acts as a factory function for licenses. It is called when a new license instance must be created.
		/// </summary>
		/// <returns>A <see cref="T:IronXL.Extensions.hknzas" /> object.</returns>
		/// <param name="key">The key.</param>
		/// <param name="context">An <see cref="T:IronXL.Extensions.hknyvr" /> object that describes where the component was instantiated.</param>
		/// <param name="type">The <see cref="T:System.Type" /> of the component.</param>
		/// <param name="instance">The instance of the component.</param>
		protected hknzas CreateLicense(string key, hknyvr context, Type type, object instance)
		{
			return GetKeyHandler(key).pmdkyu(key, context, type, instance);
		}

		/// <summary>
		/// Gets the license key stored in the assembly that defines the component.
		/// </summary>
		/// <returns>The license key, or null if none was found.</returns>
		/// <param name="type">The <see cref="T:System.Type" /> of the component.</param>
		/// <param name="instance">The instance of the component.</param>
		protected string GetLicenseKey(Type type, object instance)
		{
			hknzaz locator = new hknzaz();
			return locator.gfoeyg(type.Assembly);
		}

		private string FindLicenseKey(Type type, object instance)
		{
			try
			{
				return GetLicenseKey(type, instance);
			}
			catch (Exception innerException)
			{
				throw new hknytt(hknzkg.nwhvvs(hkocxb.eudxrw("#[ny,!8{{(```~$>pibdf!\"", 60631), hkocwy.eudxrm(111)), innerException);
			}
		}

		private hknzaj GetKeyHandler(string key)
		{
			if (keyHandler == null)
			{
				keyHandler = hknzaj.pmdkym(key);
			}
			return keyHandler;
		}
	}
}
