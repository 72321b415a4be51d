namespace AlleNo.Extensions
{
    /// <summary>
    /// Verifier description with a fixed hash name and its own digest instead of one created from
    /// DigestAlgorithm.
    /// </summary>
    internal sealed class CustomSignatureDescription : System.Security.Cryptography.SignatureDescription
    {
        public override System.Security.Cryptography.AsymmetricSignatureDeformatter CreateDeformatter(System.Security.Cryptography.AsymmetricAlgorithm key)
        {
            // DeformatterAlgorithm must name a type registered with CryptoConfig that derives from
            // AsymmetricSignatureDeformatter, or this cast or the next call throws.
            System.Security.Cryptography.AsymmetricSignatureDeformatter deformatter = (System.Security.Cryptography.AsymmetricSignatureDeformatter)System.Security.Cryptography.CryptoConfig.CreateFromName(DeformatterAlgorithm);
            deformatter.SetKey(key);
            // This name must match what qqynps computes, or valid signatures fail.
            deformatter.SetHashAlgorithm(qqyoen.nqiuyv(qqytdy.bvtfwe(34179), qqytdz.bvtfwh(287)));
            return deformatter;
        }

        public override System.Security.Cryptography.AsymmetricSignatureFormatter CreateFormatter(System.Security.Cryptography.AsymmetricAlgorithm key)
        {
            return base.CreateFormatter(key);
        }

        public override System.Security.Cryptography.HashAlgorithm CreateDigest()
        {
            // A fresh instance on each call, so separate digests never share hash state.
            return new qqynps();
        }
    }
}
