/*
 * Builds an IntegratedAuth token writer that, unlike the other token types, defines its curve
 * explicitly instead of looking it up by name. The prime-field curve, its generator point and its
 * order are all built from literal values in the constructor.
 */
using IronXL.Options;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Math.EC;
using Org.BouncyCastle.Utilities;
using Org.BouncyCastle.Utilities.Encoders;

namespace IronXL.Extensions
{
	internal sealed class IntegratedAuthenticationToken : IAuthTokenWriter
	{
		private byte[] m_rgbBytes;

		private ECCurve m_curve;

		private ECDomainParameters m_domainParameters;

		private string m_networkShare;

		public AuthType TokenType => AuthType.IntegratedAuth;

		public byte[] AuthTokenBytes => m_rgbBytes;

		public ECCurve Curve => m_curve;

		public ECDomainParameters DomainParameters => m_domainParameters;

		public string NetworkShare => m_networkShare;

		public IntegratedAuthenticationToken()
		{
			m_rgbBytes = BigIntegers.AsUnsignedByteArray(new BigInteger(""));
			BigInteger q = new BigInteger("", ConstantPool.Get(35));
			BigInteger a = new BigInteger("", ConstantPool.Get(35));
			BigInteger b = new BigInteger("", ConstantPool.Get(35));
			// q is the field prime, and a and b are the coefficients of y^2 = x^3 + ax + b, each
			// parsed with the ConstantPool radix.
			m_curve = new FpCurve(q, a, b);
			ECPoint g = m_curve.DecodePoint(Hex.Decode(""));
			BigInteger n = new BigInteger("", ConstantPool.Get(35));
			// No cofactor argument is passed here, unlike the named-curve tokens.
			m_domainParameters = new ECDomainParameters(m_curve, g, n);
			m_networkShare = "";
		}
	}
}
