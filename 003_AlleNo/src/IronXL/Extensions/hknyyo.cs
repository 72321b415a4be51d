/*
 * Extension methods on string run text through one shared hknyyz instance, using a key derived
 * from a password rather than the password itself. Each public method first rejects a null
 * password with ArgumentNullException. String passwords are UTF-8 encoded, and byte-array
 * passwords are used as given. Both kinds are then hashed by jwgvkz, and the text and key are
 * forwarded to one of four hknyyz methods; the overloads that take hknzai pass it along unchanged.
 */
using System;
using System.Text;

namespace IronXL.Extensions
{
    internal static class hknyyo
    {
        /// <summary>
        /// This single instance is created once for the class and is used by every method here.
        /// </summary>
        private static hknyyz cipher = new hknyyz();
        public static string jwgvkt(this string text, string password)
        {
            // num and flag only record whether password is null. A null password throws before any
            // encoding or hashing happens.
            int num;
            if (password == null)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            bool flag = (uint)num != 0;
            if (flag)
            {
                throw new ArgumentNullException("password");
            }
            // The hknyyz call gets the jwgvkz digest of the password's UTF-8 bytes, not the raw
            // password text.
            byte[] key = hknyyo.jwgvkz(Encoding.UTF8.GetBytes(password));
            return cipher.eodfib(text, key);
        }

        /// <summary>
        /// Same key derivation as jwgvkt, but the call goes to eodfic and options is forwarded
        /// unchanged.
        /// </summary>
        public static string jwgvku(this string text, string password, hknzai options)
        {
            int num;
            if (password == null)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            bool flag = (uint)num != 0;
            if (flag)
            {
                throw new ArgumentNullException("password");
            }
            byte[] key = hknyyo.jwgvkz(Encoding.UTF8.GetBytes(password));
            return cipher.eodfic(text, key, options);
        }

        public static string jwgvkv(this string text, string password)
        {
            int num;
            if (password == null)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            bool flag = (uint)num != 0;
            if (flag)
            {
                throw new ArgumentNullException("password");
            }
            byte[] key = hknyyo.jwgvkz(Encoding.UTF8.GetBytes(password));
            return cipher.eodfie(text, key);
        }

        /// <summary>
        /// Same key derivation as jwgvkv, but the call goes to eodfif and options is forwarded
        /// unchanged.
        /// </summary>
        public static string jwgvkw(this string text, string password, hknzai options)
        {
            int num;
            if (password == null)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            bool flag = (uint)num != 0;
            if (flag)
            {
                throw new ArgumentNullException("password");
            }
            byte[] key = hknyyo.jwgvkz(Encoding.UTF8.GetBytes(password));
            return cipher.eodfif(text, key, options);
        }

        /// <summary>
        /// The bytes are hashed directly, with no encoding step. Passing Encoding.UTF8.GetBytes(s)
        /// therefore gives eodfib the same key that jwgvkt(text, s) would.
        /// </summary>
        public static string jwgvkx(this string text, byte[] password)
        {
            bool flag = password == null;
            if (flag)
            {
                throw new ArgumentNullException("password");
            }
            return cipher.eodfib(text, hknyyo.jwgvkz(password));
        }

        public static string jwgvky(this string text, byte[] password)
        {
            bool flag = password == null;
            if (flag)
            {
                throw new ArgumentNullException("password");
            }
            return cipher.eodfie(text, hknyyo.jwgvkz(password));
        }

        /// <summary>
        /// A new hknzaq is built for every call and fed the whole array from offset 0, and its
        /// ouqxah is returned. Nothing carries over between calls. data must not be null because
        /// data.Length is read; every caller above checks for that first.
        /// </summary>
        internal static byte[] jwgvkz(byte[] data)
        {
            hknzaq digest = new hknzaq(0);
            digest.mnqokk(data, 0, data.Length);
            return digest.ouqxah;
        }
    }
}
