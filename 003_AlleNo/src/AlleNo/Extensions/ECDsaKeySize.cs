/*
 * Maps an ECDsaKeySize value to an object implementing IECDSAKeyDetail. That object bundles, for
 * one key size, a template byte array, an elliptic curve, its domain parameters and a signature
 * algorithm name. Create chooses the class through a switch and builds a new instance on every
 * call, and all the work happens in the constructors. The 112-bit class builds a prime-field curve
 * from explicit values, while the 192- and 256-bit classes look their curve up by name and copy
 * its parameters.
 */
using System;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    internal static class ECDsaKeyDetailFactory
    {
        /// <summary>
        /// Every call returns a new instance, so callers never share fields. Any value not matched
        /// by a case throws ArgumentException rather than returning null.
        /// </summary>
        public static IECDSAKeyDetail Create(ECDsaKeySize keySize)
        {
            switch (keySize)
            {
                case ECDsaKeySize.KeySize112bit:
                    return new ECDsaKeyDetail112();
                case ECDsaKeySize.KeySize192bit:
                    return new ECDsaKeyDetail192();
                case ECDsaKeySize.KeySize256bit:
                    return new ECDsaKeyDetail256();
                case ECDsaKeySize.KeySize384bit:
                    return new ECDsaKeyDetail384();
                case ECDsaKeySize.KeySize521bit:
                    return new ECDsaKeyDetail521();
                default:
                    throw new ArgumentException("Key size is not supported");
            }
        }
    }

    internal sealed class ECDsaKeyDetail112 : IECDSAKeyDetail
    {
        private byte[] derTemplate;
        private ECCurve curve;
        private ECDomainParameters domainParameters;
        private string algorithmName;
        /// <summary>
        /// The key size is fixed per class. The other properties only return fields that the
        /// constructor sets once, and nothing changes them afterwards.
        /// </summary>
        public ECDsaKeySize KeySize => ECDsaKeySize.KeySize112bit;
        public byte[] DERTemplate => derTemplate;
        public ECCurve EllipticCurve => curve;
        public ECDomainParameters Generator => domainParameters;
        public string CertificateAlgorithmName => algorithmName;
        public ECDsaKeyDetail112()
        {
            derTemplate = IntegerEncoding.ToUnsignedBytes(new BigInteger("48793B623B8B3EF24F538A1A0A66"));
            BigInteger q = new BigInteger("", 16);
            BigInteger a = new BigInteger("", 16);
            BigInteger b = new BigInteger("", 16);
            // q is the field prime, and a and b are the coefficients of a prime-field curve. The
            // curve must exist before the next step, because the generator point is decoded from
            // its byte encoding against this curve.
            curve = new FpCurve(q, a, b);
            ECPoint g = curve.DecodePoint(Hex.Decode(""));
            BigInteger n = new BigInteger("", 16);
            // Only the curve, generator and order are passed here, so no cofactor is supplied,
            // unlike in the named-curve classes below.
            domainParameters = new ECDomainParameters(curve, g, n);
            algorithmName = "ECDsa-sha1";
        }
    }

    internal sealed class ECDsaKeyDetail192 : IECDSAKeyDetail
    {
        private byte[] derTemplate;
        private ECCurve curve;
        private ECDomainParameters domainParameters;
        private string algorithmName;
        public ECDsaKeySize KeySize => ECDsaKeySize.KeySize192bit;
        public byte[] DERTemplate => derTemplate;
        public ECCurve EllipticCurve => curve;
        public ECDomainParameters Generator => domainParameters;
        public string CertificateAlgorithmName => algorithmName;
        public ECDsaKeyDetail192()
        {
            derTemplate = IntegerEncoding.ToUnsignedBytes(new BigInteger("303F0201013024060728CE3D0101021900BC38F699E52B70E9BE7025C8CB27DE52B6F15EC8F5E21E7AC00A06082A8648CE3D030102"));
            // The named-curve entry supplies the curve, the generator G, the order N and the
            // cofactor H. All four go into the domain parameters, and the curve is also kept on
            // its own for EllipticCurve.
            CurveParameters parameters = NamedCurves.GetByName("");
            curve = parameters.Curve;
            domainParameters = new ECDomainParameters(parameters.Curve, parameters.G, parameters.N, parameters.H);
            algorithmName = "ECDsa-sha224";
        }
    }

    internal sealed class ECDsaKeyDetail256 : IECDSAKeyDetail
    {
        private byte[] derTemplate;
        private ECCurve curve;
        private ECDomainParameters domainParameters;
        private string algorithmName;
        public ECDsaKeySize KeySize => ECDsaKeySize.KeySize256bit;
        public byte[] DERTemplate => derTemplate;
        public ECCurve EllipticCurve => curve;
        public ECDomainParameters Generator => domainParameters;
        public string CertificateAlgorithmName => algorithmName;
        public ECDsaKeyDetail256()
        {
            derTemplate = IntegerEncoding.ToUnsignedBytes(new BigInteger("303F0201013024060728CE3D0101024900AA687CA27A9F76FFED331852EACBF5B717B7CA635D6856C97B9B29E101FF8000A06082A8648CE3D030101"));
            CurveParameters parameters = NamedCurves.GetByName("");
            curve = parameters.Curve;
            domainParameters = new ECDomainParameters(parameters.Curve, parameters.G, parameters.N, parameters.H);
            algorithmName = "ECDsa-sha256";
        }
    }
}
