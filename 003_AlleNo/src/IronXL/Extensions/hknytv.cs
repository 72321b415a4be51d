using System;
using System.ComponentModel;

namespace IronXL.Extensions
{
	internal abstract class hknytv : LicenseProvider, hknyvt
	{
		/// <summary>
		/// Returns a <see cref="T:IronXL.Extensions.hknzas" /> object that corresponds to the specified <see cref="T:IronXL.Extensions.hknyvr" />.
		/// </summary>
		/// <param name="context">
		/// A <see cref="T:IronXL.Extensions.hknyvr" /> that indicates whether you can obtain a
		/// <see cref="T:IronXL.Extensions.hknzas" /> only in certain contexts. Can be a null reference (Nothing in Visual
		/// Basic).
		/// </param>
		/// <param name="type">The <see cref="T:System.Type" /> of the requesting class.</param>
		/// <param name="instance">The object of <paramref name="type" /> that is requesting the
		/// <see cref="T:IronXL.Extensions.hknzas" />, if indicated in <paramref name="context" />, or a null reference
		/// (Nothing in Visual Basic).</param>
		public abstract hknzas GetLicense(hknyvr context, Type type, object instance);

		/// <summary>Gets a license for the specified type.</summary>
		/// <param name="context">An <see cref="T:System.ComponentModel.LicenseContext" /> that specifies the context of the license.</param>
		/// <param name="type">The <see cref="T:System.Type" /> of the object to be licensed.</param>
		/// <param name="instance">The object instance of <paramref name="type" /> that is to be licensed, if relevant; otherwise, a null reference (Nothing in
		/// Visual Basic).</param>
		/// <param name="allowExceptions">true if a <see cref="T:System.ComponentModel.LicenseException" /> should be thrown when a license cannot be granted; otherwise, false.</param>
		/// <returns>A <see cref="T:System.ComponentModel.License" /> if the component can be granted a license; otherwise, null.</returns>
		/// <exception cref="T:System.ComponentModel.LicenseException">
		///   <paramref name="allowExceptions" /> is true and the component cannot be granted a license.</exception>
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			if (context == null)
			{
				return null;
			}
			try
			{
				hknywo licenseContext = new hknywo(context);
				licenseContext.uydkxd = hknywi.kytmnu.iblrft;
				hknzas license = GetLicense(licenseContext, type, instance);
				if (license != null)
				{
					if (license is License systemLicense)
					{
						return systemLicense;
					}
					return new hknytq(license);
				}
			}
			catch (Exception ex)
			{
				if (allowExceptions)
				{
					throw new LicenseException(type, instance, ex.Message, ex);
				}
			}
			return null;
		}
	}
}
