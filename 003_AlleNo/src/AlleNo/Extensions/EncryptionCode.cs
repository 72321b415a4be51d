/*
 * Names the algorithm codes 1 to 5 as an Int16 enum, the same numbers
 * ResourceDecryptor.CreateAlgorithm switches on.
 */
using System;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Specified encription code.
    /// </summary>
    internal enum EncryptionCode : Int16
    {
        Des = 1,
        Aes = 2,
        TripleDes = 3,
        Rijndael = 4,
        Rc2 = 5,
    }
}
