/*
 * Encrypts and decrypts strings with a symmetric cipher whose key is derived from a license and
 * whose IV comes from a service key. The constructor derives and checks the key once. After that,
 * Encrypt turns UTF-8 text into Base64 ciphertext and Decrypt reverses it, both using the same key
 * and IV.
 */
using System;
using System.Text;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    internal sealed class LicenseEncryptor : IEncryptor
    {
        private ServiceKey _serviceKey;
        private byte[] _key;

        public string Name
        {
            get { return StringDecryptor.Decrypt(StringTable.GetOffset(66276), ConstantTable.GetInt32(1222)); }
        }

        public LicenseEncryptor(ServiceKey serviceKey, ILicense license)
        {
            _serviceKey = serviceKey;
            Initialize(license);
        }

        /// <summary>
        /// The key text is the license Id followed by the licensee name and contact info. With no
        /// licensee, only the Id is used. Both the derived key and the service key's IV go through
        /// Helpers.CheckKey before any cipher call.
        /// </summary>
        private void Initialize(ILicense license)
        {
            StringBuilder a = new StringBuilder();
            a.Append(license.Id);
            if (license.Licensee != null)
            {
                a.Append(license.Licensee.Name);
                a.Append(license.Licensee.ContactInfo);
            }
            _key = Helpers.DeriveKey(a.ToString());
            Helpers.CheckKey(_key);
            Helpers.CheckKey(_serviceKey.Iv);
        }

        public string Encrypt(string text)
        {
            // Null or empty input returns an empty string without creating a cipher. Decrypt
            // handles empty input the same way.
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            var cipher = new SymmetricCipher();

            var dataToEncrypt = Encoding.UTF8.GetBytes(text);
            var encryptedData = cipher.Encrypt(dataToEncrypt, _key, _serviceKey.Iv);
            return Convert.ToBase64String(encryptedData, 0, encryptedData.Length);
        }

        public string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            var cipher = new SymmetricCipher();

            var dataToDecrypt = Convert.FromBase64String(text);
            var decryptedData = cipher.Decrypt(dataToDecrypt, _key, _serviceKey.Iv);
            return Encoding.UTF8.GetString(decryptedData);
        }
    }
}
