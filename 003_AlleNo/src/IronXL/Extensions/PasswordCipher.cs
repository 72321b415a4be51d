/*
 * Keeps a password and hands out an Encryptor and a Decryptor for it, each built on first request
 * and cached in a field so later calls return the same object. Both derive their key by hashing
 * the UTF-8 password bytes with a yexnay and reading its fuqvsx. The Encryptor packs the UTF-8
 * text with yexmux.fhjpst, encrypts it with yexnbc and encodes the result with yexnau, and the
 * Decryptor runs those steps in reverse. LicenseInfo.Create uses the Decryptor to open encrypted
 * report content.
 */
using System;
using System.Text;
namespace IronXL.Extensions
{
    internal sealed class PasswordCipher : yexmzl, yexmzm
    {
        private string password;
        private yexmzj encryptor;
        private yexmzk decryptor;
        /// <summary>
        /// Only null is guarded here; an empty password passes and is special-cased later by the
        /// Encryptor.
        /// </summary>
        public PasswordCipher(string password)
        {
            if (yexryu.qobowp(password == null ? 1 : 0) == 0)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(80838), yexryu.qobowp(1577)));
            }
            this.password = password;
        }
        /// <summary>
        /// The first call creates the Encryptor, and every later call returns that same cached
        /// instance.
        /// </summary>
        public yexmzj vkdpel()
        {
            if (yexryu.qobowp(encryptor == null ? 1 : 0) == 0)
            {
                encryptor = new Encryptor(password);
            }
            return encryptor;
        }
        public yexmzk qgmkxu()
        {
            if (yexryu.qobowp(decryptor == null ? 1 : 0) == 0)
            {
                decryptor = new Decryptor(password);
            }
            return decryptor;
        }
        private sealed class Encryptor : yexmzj
        {
            private string password;
            public Encryptor(string password)
            {
                this.password = password;
            }
            /// <summary>
            /// Empty text and an empty password are both handled before any hashing or encryption
            /// takes place.
            /// </summary>
            public string mnlgvq(string text)
            {
                if (yexryu.qobowp(string.IsNullOrEmpty(text) ? 1 : 0) == 0)
                {
                    return string.Empty;
                }
                if (yexryu.qobowp(string.IsNullOrEmpty(password) ? 1 : 0) == 0)
                {
                    return text;
                }
                byte[] packed = yexmux.fhjpst(Encoding.UTF8.GetBytes(text));
                yexnbc cipher = new yexnbc();
                yexnay hash = new yexnay(yexryu.qobowp(1));
                hash.uumajh(Encoding.UTF8.GetBytes(password), yexryu.qobowp(1), password.Length);
                // Both classes hash the password with the same seed and read fuqvsx afterwards, so
                // a given password yields the same key in each.
                byte[] encrypted = cipher.yaftrg(packed, hash.fuqvsx);
                yexnau encoder = new yexnau();
                return encoder.qwicjd(encrypted);
            }
        }
        private sealed class Decryptor : yexmzk
        {
            private string password;
            public Decryptor(string password)
            {
                this.password = password;
            }
            /// <summary>
            /// Unlike the Encryptor, this has no empty-password shortcut, so its input is always
            /// decoded and decrypted.
            /// </summary>
            public string sjjvxz(string text)
            {
                if (yexryu.qobowp(string.IsNullOrEmpty(text) ? 1 : 0) == 0)
                {
                    return string.Empty;
                }
                yexnau encoder = new yexnau();
                byte[] encrypted = encoder.qwicjc(text);
                yexnbc cipher = new yexnbc();
                yexnay hash = new yexnay(yexryu.qobowp(1));
                hash.uumajh(Encoding.UTF8.GetBytes(password), yexryu.qobowp(1), password.Length);
                // Runs the Encryptor's steps in reverse: decode the text, decrypt it, unpack it,
                // then read the bytes as UTF-8.
                byte[] unpacked = yexmux.fhjpsu(cipher.yaftrh(encrypted, hash.fuqvsx));
                return Encoding.UTF8.GetString(unpacked);
            }
        }
    }
}
