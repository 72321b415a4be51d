/*
 * Holds a password and hands out a lazily created encryptor and decryptor for it, reusing each one
 * on later calls. Both run the same pipeline in opposite directions: text as UTF-8 bytes, a
 * transform by hknytx, a cipher from hknyyz keyed through hknzaq from the password, and a string
 * encoding by hknzag. Empty input gives an empty string and an empty password passes text through
 * unchanged, so only a null password is rejected.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace IronXL.Extensions
{
    internal sealed class hknyye : hknyyc, hknyyd
    {
        private string password;
        private hknyya encryptor;
        private hknyyb decryptor;

        public hknyye(string password)
        {
            if ((password == null ? 1 : 0) != 0)
            {
                throw new ArgumentNullException(
                    hknzkg.nwhvvs(hkocxb.eudxrw("", 57440), hkocwy.eudxrm(963)));
            }

            this.password = password;
        }

        public hknyya gvgpmr()
        {
            if (encryptor == null)
            {
                encryptor = new Encryptor(password);
            }

            return encryptor;
        }

        public hknyyb pgomqd()
        {
            if (decryptor == null)
            {
                decryptor = new Decryptor(password);
            }

            return decryptor;
        }

        private sealed class Encryptor : hknyya
        {
            private string password;

            public Encryptor(string password)
            {
                this.password = password;
            }

            public string tdfrfj(string text)
            {
                if ((string.IsNullOrEmpty(text) ? 1 : 0) != 0)
                {
                    return string.Empty;
                }

                // Tested after the empty-text check, so empty text yields an empty string whatever
                // the password is.
                if ((string.IsNullOrEmpty(password) ? 0 : 1) == 0)
                {
                    return text;
                }

                Byte[] data = hknytx.emcsty(Encoding.UTF8.GetBytes(text));
                var cipher = new hknyyz();

                var keyGenerator = new hknzaq(hkocwy.eudxrm(1));
                // The key is derived from the password's UTF-8 bytes together with
                // password.Length, a count of UTF-16 characters rather than bytes. Decryptor
                // repeats this exactly, and a change made in only one of them leaves decryption
                // with a different key.
                keyGenerator.mnqokk(Encoding.UTF8.GetBytes(password), hkocwy.eudxrm(1), password.Length);

                Byte[] encrypted = cipher.eodfid(data, keyGenerator.ouqxah);

                var encoder = new hknzag();

                return encoder.uiroaz(encrypted);
            }
        }

        private sealed class Decryptor : hknyyb
        {
            private string password;

            public Decryptor(string password)
            {
                this.password = password;
            }

            public string mwxkho(string text)
            {
                if ((string.IsNullOrEmpty(text) ? 1 : 0) != 0)
                {
                    return string.Empty;
                }

                if ((string.IsNullOrEmpty(password) ? 0 : 1) == 0)
                {
                    return text;
                }

                var encoder = new hknzag();
                Byte[] encrypted = encoder.uiroay(text);

                var cipher = new hknyyz();

                var keyGenerator = new hknzaq(hkocwy.eudxrm(1));
                keyGenerator.mnqokk(Encoding.UTF8.GetBytes(password), hkocwy.eudxrm(1), password.Length);

                // Reverses Encryptor's order: the text is decoded by hknzag, deciphered with
                // eodfig, then passed through emcstz, the counterpart of the emcsty step, before
                // UTF-8 decoding.
                Byte[] data = hknytx.emcstz(cipher.eodfig(encrypted, keyGenerator.ouqxah));

                return Encoding.UTF8.GetString(data);
            }
        }
    }
}
