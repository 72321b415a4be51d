/*
 * Encrypts and decrypts bytes with the hknzfo engine and hknzfl padding, and every public method
 * funnels into Process. The string methods convert text to and from UTF-8. They carry the result
 * as Base64 or through hknzai's uiroaz and uiroay.
 */
using System;
using System.Text;

namespace IronXL.Extensions
{
    internal sealed class SymmetricCipher
    {
        private readonly Encoding encoding;
        private readonly hknzeb engine;
        private hknzfk cipher;
        private hknzfj padding;
        public SymmetricCipher()
        {
            engine = new hknzfo();
            padding = new hknzfl();
            encoding = Encoding.UTF8;
        }
        public string EncryptToBase64(string aox, byte[] aoy)
        {
            return Convert.ToBase64String(Process(hkocwy.eudxrm(0) != 0, encoding.GetBytes(aox), aoy));
        }
        public string EncryptToString(string aoz, byte[] apa, hknzai apb)
        {
            var a = encoding.GetBytes(aoz);
            var c = Process(hkocwy.eudxrm(0) != 0, a, apa);
            var b = apb.uiroaz(c);
            return b;
        }
        public byte[] EncryptBytes(byte[] apc, byte[] apd)
        {
            return Process(hkocwy.eudxrm(0) != 0, apc, apd);
        }
        public string DecryptFromBase64(string ape, byte[] apf)
        {
            var a = Process(hkocwy.eudxrm(1) != 0, Convert.FromBase64String(ape), apf);
            return encoding.GetString(a, hkocwy.eudxrm(1), a.Length);
        }
        public string DecryptFromString(string apg, byte[] aph, hknzai api)
        {
            var a = api.uiroay(apg);
            var c = Process(hkocwy.eudxrm(1) != 0, a, aph);
            var b = encoding.GetString(c, hkocwy.eudxrm(1), c.Length);
            return b;
        }
        public byte[] DecryptBytes(byte[] apj, byte[] apk)
        {
            return Process(hkocwy.eudxrm(1) != 0, apj, apk);
        }
        /// <summary>
        /// Builds a new hknzfk around the shared engine on every call. It initialises the cipher
        /// with the direction flag and the key wrapped in hknzez, then hands it the whole input
        /// through pycqxj. Encrypt methods pass one flag value and Decrypt methods the other.
        /// </summary>
        private byte[] Process(bool apl, byte[] apm, byte[] apn)
        {
            try
            {
                this.cipher = padding == null ? new hknzfk(engine) : new hknzfk(engine, padding);
                cipher.pycqwu(apl, new hknzez(apn));
                return cipher.pycqxj(apm);
            }
            catch (hknzdy ex)
            {
                // Errors of type hknzdy are rethrown as InvalidOperationException with the same
                // message; other exceptions pass through unchanged.
                throw new InvalidOperationException(ex.Message);
            }
        }
    }
}
