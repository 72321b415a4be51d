using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.Encoders;
using System;
using System.Text;

namespace AlleNo.Extensions
{
/// <summary>
/// Crypto class
/// </summary>
internal sealed class CryptoHelper
{
    /// <summary>
    /// Derives a key from the given key and salt using PBKDF2 with SHA-512.
    /// </summary>
    /// <param name="sKey">Key to derive from.</param>
    /// <param name="sSalt">Salt for the generated key, in Base64.</param>
    /// <returns>Created key in Base64.</returns>
    public static string DeriveKey(string sKey,
                                    string sSalt)
    {
        byte[] sKeyBytes = Encoding.UTF8.GetBytes(sKey);

        Sha512Digest sha512 = new Sha512Digest();
        Pkcs5S2ParametersGenerator pkcs5 = new Pkcs5S2ParametersGenerator(sha512);
        pkcs5.Init(sKeyBytes, Base64.Decode(sSalt), 1000);
        ICipherParameters param = pkcs5.GenerateDerivedParameters(sha512.GetDigestSize() * 8);

        return Base64.ToBase64String(((KeyParameter)param).GetKey());
    }

    /// <summary>
    /// Decrypt the specific string with the given key to UTF8 with the given IV
    /// </summary>
    /// <param name="sGetvalue">Base64 string that you want to decrypt.</param>
    /// <param name="sKey">Key to use for decryption.</param>
    /// <param name="sIv">IV to use for decryption.</param>
    /// <returns>Decrypted value.</returns>
    public static string Decrypt(string sGetvalue,
                                    string sKey,
                                    string sIv)
    {
        byte[] getDecvalue = CreateCipher(false, sKey, sIv).DoFinal(Base64.Decode(sGetvalue));
        return Encoding.UTF8.GetString(getDecvalue, 0, getDecvalue.Length);
    }

    /// <summary>
    /// Encrypt the specific string with the given key to UTF8 with the given IV
    /// Will return the value in Base64
    /// </summary>
    /// <param name="sDecgetvalue">String that you want to encrypt.</param>
    /// <param name="sKey">Key to use for encryption.</param>
    /// <param name="sIv">IV to use for encryption.</param>
    /// <returns>Encrypted value.</returns>
    public static string Encrypt(string sDecgetvalue,
                                    string sKey,
                                    string sIv)
    {
        return Base64.ToBase64String(CreateCipher(true, sKey, sIv).DoFinal(Encoding.UTF8.GetBytes(sDecgetvalue)));
    }

    /// <summary>
    /// Will generate the given number of random bytes
    /// </summary>
    /// <param name="iLenght">The number of random bytes to generate.</param>
    /// <returns>Random bytes in Base64.</returns>
    public static string GenerateRandom(int iLenght)
    {
        byte[] buf = new byte[iLenght];

        SecureRandom.GetInstance("SHA512PRNG", true).NextBytes(buf);


        return Base64.ToBase64String(buf);
    }

    /// <summary>
    /// Creates the encryption method.
    /// </summary>
    /// <param name="forEncryption">if set to <c>true</c> [for encryption].</param>
    /// <param name="key">The key.</param>
    /// <param name="iv">The iv.</param>
    /// <returns>BufferedCipher.</returns>
    private static IBufferedCipher CreateCipher(bool forEncryption,
                                                    string key,
                                                    string iv)
    {
        PaddedBufferedBlockCipher cipher = new PaddedBufferedBlockCipher(new CbcBlockCipher(new RijndaelEngine()),
                                                                         new ISO10126d2Padding());

        KeyParameter keyParam = new KeyParameter(Base64.Decode(key));
        ICipherParameters param;
        if (iv != null && iv.Length >= 1)
        {
            ParametersWithIV keyParamWithIv = new ParametersWithIV(keyParam, Base64.Decode(iv));
            param = keyParamWithIv;
        }
        else
        {
            param = keyParam;
        }

        cipher.Init(forEncryption, param);
        return cipher;
    }
}
}
