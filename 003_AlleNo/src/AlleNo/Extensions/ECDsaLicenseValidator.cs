using Babel.Licensing;

namespace AlleNo.Extensions
{
    internal sealed class ECDsaLicenseValidator
    {
        public ECDsaLicenseValidator()
        {
        }

        public bool Verify(string key, byte[] licensetype, byte[] signature)
        {
            var base32 = new Base32Encoding();
            var licenseKey = base32.Decode(key);

            var keyFormatter = KeyFormatterFactory.Guess(licenseKey);

            var publicKey = new ECPublicKeyParameters(keyFormatter.Curve.DecodePoint(licenseKey), keyFormatter.Parameters);

            var verifier = new ECDsaSigner();

            verifier.Init(false, publicKey);

            var digest = new LicenseDigest();
            digest.BlockUpdate(licensetype, 0, licensetype.Length);

            var result = new byte[24];
            digest.DoFinal(result, 0);

            return verifier.VerifySignature(result, new BigInteger(base32.Decode(keyFormatter.SampleData)), new BigInteger(signature));
        }
    }
}
