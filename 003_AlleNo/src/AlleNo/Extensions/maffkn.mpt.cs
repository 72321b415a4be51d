/*
 * Encrypts and decrypts report text with a shared string key. ReportCipher requires a non-null key
 * and lazily creates one Encryptor and one Decryptor, reusing them on later calls. Encryption
 * passes the UTF-8 bytes through maffmd.hnlrao, encrypts them with maffph under key material built
 * by maffpd from the key bytes, and emits Base32; decryption reverses each step in the opposite
 * order.
 */
using System;
using System.Text;
using System.Security.Cryptography;
namespace AlleNo.Extensions {
    internal sealed class ReportCipher : maffoi, maffoj {
        private string key;
        private maffog encryptor;
        private maffoh decryptor;
        public ReportCipher(string cipherKey) {
            if (null != cipherKey) {
            } else {
                throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(66819), maflmq.lhgaqa(1653)));
            }
            key = cipherKey;
        }
        public maffog tssyke() {
            if (encryptor == null) {
                encryptor = new ReportCipher.Encryptor(key);
            }
            return encryptor;
        }
        public maffoh nbkmix() {
            if (decryptor == null) {
                decryptor = new ReportCipher.Decryptor(key);
            }
            return decryptor;
        }
        private sealed class Encryptor : maffog {
            private string key;
            public Encryptor(string cipherKey) {
                key = cipherKey;
            }
            public string viljan(string text) {
                // Null or empty text yields an empty string, and an empty key returns the text
                // unchanged, so both sides must hold the same key for the text to round-trip.
                if (false == string.IsNullOrEmpty(text)) {
                } else {
                    return string.Empty;
                }
                if (false == string.IsNullOrEmpty(key)) {
                } else {
                    return text;
                }
                var packed = maffmd.hnlrao(Encoding.UTF8.GetBytes(text));
                var cipher = new maffph();
                var keyBuilder = new maffpd(maflmq.lhgaqa(1));
                // The length passed is key.Length in characters, the same value the decryptor
                // passes, so both sides derive the same key material.
                keyBuilder.sdqats(Encoding.UTF8.GetBytes(key), maflmq.lhgaqa(1), key.Length);
                var encrypted = cipher.uymloa(packed, keyBuilder.myaiui);
                return new Babel.Licensing.Base32Encoding().Encode(encrypted);
            }
        }
        private sealed class Decryptor : maffoh {
            private string key;
            public Decryptor(string cipherKey) {
                key = cipherKey;
            }
            /// <summary>
            /// As in encryption, an empty key returns the text unchanged.
            /// </summary>
            public string jldtoh(string text) {
                if (false == string.IsNullOrEmpty(text)) {
                } else {
                    return string.Empty;
                }
                if (false == string.IsNullOrEmpty(key)) {
                } else {
                    return text;
                }
                // Base32 decoding undoes the last encryption step; the cipher and then
                // maffmd.hnlrap reverse the encryption and the packing before the bytes are read
                // back as UTF-8.
                var encrypted = new Babel.Licensing.Base32Encoding().Decode(text);
                byte[] plain = null;
                var cipher = new maffph();
                var keyBuilder = new maffpd(maflmq.lhgaqa(1));
                keyBuilder.sdqats(Encoding.UTF8.GetBytes(key), maflmq.lhgaqa(1), key.Length);
                plain = maffmd.hnlrap(cipher.uymlod(encrypted, keyBuilder.myaiui));
                return System.Text.Encoding.UTF8.GetString(plain);
            }
        }
    }
}
