namespace AlleNo.Extensions
{
    /// <summary>
    ///   Enumerates common symmetric encryption algorithms.
    /// </summary>
    internal enum EncryptionMethod : short
    {
        /// <summary>
        /// These values are the codes taken by EncryptedPackageReader.CreateAlgorithm.
        /// </summary>
        Des = 1,
        Aes = 2,
        TripleDes = 3,
        Rijndael = 4,
        Rc2 = 5
    }
}
