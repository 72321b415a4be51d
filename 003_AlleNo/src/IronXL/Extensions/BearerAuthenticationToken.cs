/*
 * Builds a BearerToken writer the same way as the BasicAuth token. Its token bytes are fixed at
 * construction and parsed with the default radix, and its curve is looked up by name in the
 * BouncyCastle named-curve table.
 */
using IronXL.Options;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Math.EC;
using Org.BouncyCastle.Utilities;

namespace IronXL.Extensions
{
	internal sealed class BearerAuthenticationToken : IAuthTokenWriter
	{
		private byte[] m_rgbBytes;

		private ECCurve m_curve;

		private ECDomainParameters m_domainParameters;

		private string m_networkShare;

		public AuthType TokenType => AuthType.BearerToken;

		public byte[] AuthTokenBytes => m_rgbBytes;

		public ECCurve Curve => m_curve;

		public ECDomainParameters DomainParameters => m_domainParameters;

		public string NetworkShare => m_networkShare;

		public BearerAuthenticationToken()
		{
			m_rgbBytes = BigIntegers.AsUnsignedByteArray(new BigInteger(""));
			X9ECParameters namedCurve = ECNamedCurveTable.GetByName("");
			m_curve = namedCurve.Curve;
			// Passing the cofactor H together with G and N keeps DomainParameters consistent with
			// the named curve that supplied Curve.
			m_domainParameters = new ECDomainParameters(namedCurve.Curve, namedCurve.G, namedCurve.N, namedCurve.H);
			m_networkShare = "";
		}
	}
}
