using System;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    internal static class KeyFormatterFactory
    {
        public static KeyFormatter Create(ECDsaKeySize keySize)
        {
            switch (keySize)
            {
                case ECDsaKeySize.KeySize112bit:
                    return new BDNFormatter112Bit();

                case ECDsaKeySize.KeySize192bit:
                    return new BDNFormatter192Bit();

                case ECDsaKeySize.KeySize256bit:
                    return new BDNFormatter256Bit();

                case ECDsaKeySize.KeySize384bit:
                    return new BDNFormatter384Bit();

                case ECDsaKeySize.KeySize521bit:
                    return new BDNFormatter521Bit();

                default:
                    throw new ArgumentException("KeySize not supported", "KeySize");
            }
        }

        public static KeyFormatter Guess(byte[] data)
        {
            switch (data.Length)
            {
                case 33: // KeySize112bit
                    return new BDNFormatter112Bit();

                case 49: // KeySize192bit
                    return new BDNFormatter192Bit();

                case 65: // KeySize256bit
                    return new BDNFormatter256Bit();

                case 97: // KeySize384bit
                    return new BDNFormatter384Bit();

                case 133: // KeySize521bit
                    return new BDNFormatter521Bit();

                default:
                    throw new ArgumentException($"Data Length ({data.Length}) not supported", "data");
            }
        }

        public static KeyFormatter GuessFromPublicKey(byte[] data)
        {
            switch (data.Length)
            {
                case 57:  // KeySize112bit
                    return new BDNFormatter112Bit();

                case 73: // KeySize192bit
                    return new BDNFormatter192Bit();

                case 89: // KeySize256bit
                    return new BDNFormatter256Bit();

                case 121: // KeySize384bit
                    return new BDNFormatter384Bit();

                case 158: // KeySize521bit
                    return new BDNFormatter521Bit();

                default:
                    throw new ArgumentException($"Data Length ({data.Length}) not supported", "data");
            }
        }
    }

    internal sealed class BDNFormatter112Bit : KeyFormatter
    {
        public ECDsaKeySize KeySize
        {
            get { return ECDsaKeySize.KeySize112bit; }
        }

        public byte[] PublicKey { get; }

        public ECCurve Curve { get; }

        public ECDomainParameters Parameters { get; }

        public string SampleData { get; }

        public BDNFormatter112Bit()
        {
            PublicKey = BigIntegers.AsUnsignedByteArray(new BigInteger("PUBLIC_KEY_PLACEHOLDER"));
            var q = new BigInteger("CURVE_Q_PLACEHOLDER", 16);
            var a = new BigInteger("CURVE_A_PLACEHOLDER", 16);
            var b = new BigInteger("CURVE_B_PLACEHOLDER", 16);
            Curve = new FpCurve(q, a, b);
            var n = new BigInteger("CURVE_N_PLACEHOLDER", 16);
            var g = Curve.DecodePoint(Hex.Decode("CURVE_G_PLACEHOLDER"));
            Parameters = new ECDomainParameters(Curve, g, n);
            SampleData = "SAMPLE_DATA_PLACEHOLDER";
        }
    }

    internal sealed class BDNFormatter192Bit : KeyFormatter
    {
        public ECDsaKeySize KeySize
        {
            get {
                return ECDsaKeySize.KeySize192bit;
            }
        }

        public byte[] PublicKey { get; }

        public ECCurve Curve { get; }

        public ECDomainParameters Parameters { get; }

        public string SampleData { get; }

        public BDNFormatter192Bit()
        {
            PublicKey = BigIntegers.AsUnsignedByteArray(new BigInteger("PUBLIC_KEY_PLACEHOLDER"));
            var curve = ECNamedCurveTable.GetByName("secp192r1");
            Curve = curve.Curve;
            Parameters = new ECDomainParameters(curve.Curve, curve.G, curve.N, curve.H);
            SampleData = "SAMPLE_DATA_PLACEHOLDER";
        }
    }

    internal sealed class BDNFormatter256Bit : KeyFormatter
    {
        public ECDsaKeySize KeySize
        {
            get
            {
                return ECDsaKeySize.KeySize256bit;
            }
        }

        public byte[] PublicKey { get; }

        public ECCurve Curve { get; }

        public ECDomainParameters Parameters { get; }

        public string SampleData { get; }

        public BDNFormatter256Bit()
        {
            PublicKey = BigIntegers.AsUnsignedByteArray(new BigInteger("PUBLIC_KEY_PLACEHOLDER"));
            var curve = ECNamedCurveTable.GetByName("secp256r1");
            Curve = curve.Curve;
            Parameters = new ECDomainParameters(curve.Curve, curve.G, curve.N, curve.H);
            SampleData = "SAMPLE_DATA_PLACEHOLDER";
        }
    }

    internal sealed class BDNFormatter384Bit : KeyFormatter
    {
        public ECDsaKeySize KeySize
        {
            get
            {
                return ECDsaKeySize.KeySize384bit;
            }
        }

        public byte[] PublicKey { get; }

        public ECCurve Curve { get; }

        public ECDomainParameters Parameters { get; }

        public string SampleData { get; }

        public BDNFormatter384Bit()
        {
            PublicKey = BigIntegers.AsUnsignedByteArray(new BigInteger("PUBLIC_KEY_PLACEHOLDER", 16));
            var curve = ECNamedCurveTable.GetByName("secp384r1");
            Curve = curve.Curve;
            Parameters = new ECDomainParameters(curve.Curve, curve.G, curve.N, curve.H);
            SampleData = "SAMPLE_DATA_PLACEHOLDER";
        }
    }
    internal sealed class BDNFormatter521Bit : KeyFormatter
    {
        public ECDsaKeySize KeySize
        {
            get
            {
                return ECDsaKeySize.KeySize521bit;
            }
        }

        public byte[] PublicKey { get; }

        public ECCurve Curve { get; }

        public ECDomainParameters Parameters { get; }

        public string SampleData { get; }

        public BDNFormatter521Bit()
        {
            PublicKey = BigIntegers.AsUnsignedByteArray(new BigInteger("PUBLIC_KEY_PLACEHOLDER", 16));
            var curve = ECNamedCurveTable.GetByName("secp521r1");
            Curve = curve.Curve;
            Parameters = new ECDomainParameters(curve.Curve, curve.G, curve.N, curve.H);
            SampleData = "SAMPLE_DATA_PLACEHOLDER";
        }
    }
}
