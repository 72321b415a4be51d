/*
 * Holds an X509Certificate through a settable property, while each permission operation returns a
 * fixed result and never compares certificates.
 */
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;

namespace AlleNo.Extensions
{
	internal sealed class CertificatePermission : pymrzf
	{
		private X509Certificate certificate;

		public X509Certificate Certificate
		{
			get
			{
				return certificate;
			}
			set
			{
				certificate = value;
			}
		}

		/// <summary>
		/// The certificate argument is not stored, so Certificate stays null until it is assigned
		/// through the property.
		/// </summary>
		public CertificatePermission(X509Certificate certificate)
		{
		}

		public CertificatePermission(pymsce state)
		{
		}

		/// <summary>
		/// Returns the same instance, so setting Certificate on the copy also changes the original.
		/// </summary>
		public override IPermission Copy()
		{
			return this;
		}

		public override void FromXml(SecurityElement element)
		{
		}

		public override IPermission Intersect(IPermission target)
		{
			return null;
		}

		public override bool IsSubsetOf(IPermission target)
		{
			return true;
		}

		public override SecurityElement ToXml()
		{
			return null;
		}

		public override IPermission Union(IPermission target)
		{
			return null;
		}
	}
}
