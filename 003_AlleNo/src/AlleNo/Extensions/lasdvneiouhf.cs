/*
 * Derives short key fragments and numbers from strings by running a multiply-and-add hash over
 * their characters in a 64-bit value. Several variants mix in entries from a caller-supplied key
 * array. Most of them turn the hash into text through KeyEncoding.Encode or a number format,
 * append a fixed suffix and cut to a fixed length. LicenseInfo holds mutable license fields and
 * reports its assembly and the current UTC time. LicenseSnapshot copies another tarhlw into
 * read-only fields, replacing the key with a fixed string and keeping the original in RawKey.
 */
namespace AlleNo.Extensions
{
    using System;
    
    
    internal static class KeyHashes
    {
        
        public static string ForwardCode(string text, int[] keys)
        {
            ulong num = (ulong)tarhnv.ewqdjv(0);
            for (int i = tarhnv.ewqdju(0); 
                (i < text.Length); i += tarhnv.ewqdju(1))
            {
                // Each step adds the character code and then multiplies, so both the order and the
                // content of the characters affect the result.
                num = (num + text[i]);
                num = (num * (ulong)tarhnv.ewqdjv(1));
            }
            // The fixed suffix makes the string long enough for Substring even when the encoded
            // text is short. BitConverter byte order follows the machine's endianness, which
            // changes the encoded text.
            return (KeyEncoding.Encode(BitConverter.GetBytes((num 
                                    ^ (ulong)keys[tarhnv.ewqdju(1)])), tarhnv.ewqdju(0) != 0) 
                        + tarhnu.ewqdjr(19104)).Substring(tarhnv.ewqdju(0), tarhnv.ewqdju(4));
        }
        
        public static string ReverseCode(string text)
        {
            ulong num = (ulong)tarhnv.ewqdjv(2);
            for (int i = tarhnv.ewqdju(0); 
                (i < text.Length); i += tarhnv.ewqdju(1))
            {
                // Characters are read from the end towards the start, so this gives a different
                // value than ForwardCode for the same text.
                num = (num + text[(text.Length - tarhnv.ewqdju(1)) 
                            - i]);
                num = (num * (ulong)tarhnv.ewqdjv(3));
            }
            return (KeyEncoding.Encode(BitConverter.GetBytes(num), tarhnv.ewqdju(0) != 0) 
                        + tarhnu.ewqdjr(19113)).Substring(tarhnv.ewqdju(0), tarhnv.ewqdju(4));
        }
        
        public static string NumericName(string text)
        {
            ulong num = (ulong)tarhnv.ewqdjv(4);
            for (int i = tarhnv.ewqdju(0); 
                (i < text.Length); i += tarhnv.ewqdju(1))
            {
                num = (num + text[i]);
                num = (num * (ulong)tarhnv.ewqdjv(5));
            }
            // The number is formatted, padded with a fixed suffix and cut to a fixed width, so the
            // result length does not depend on how many digits the hash has.
            return (num.ToString(tarhnu.ewqdjr(19121)) + tarhnu.ewqdjr(19135)).Substring(tarhnv.ewqdju(0), tarhnv.ewqdju(25));
        }
        
        public static string HexCode(string text, int[] keys)
        {
            // The starting value is offset by one key entry, so the same text gives different
            // codes for different key arrays.
            ulong num = ((ulong)tarhnv.ewqdjv(6) + (ulong)keys[tarhnv.ewqdju(6)]);
            for (int i = tarhnv.ewqdju(0); 
                (i < text.Length); i += tarhnv.ewqdju(1))
            {
                num = (num + text[i]);
                num = (num * (ulong)tarhnv.ewqdjv(7));
            }
            return (num.ToString(tarhnu.ewqdjr(19076)) + tarhnu.ewqdjr(19074)).Substring(tarhnv.ewqdju(0), tarhnv.ewqdju(11));
        }
        
        public static string SaltedCode(string text, int[] keys)
        {
            ulong num = (ulong)tarhnv.ewqdjv(8);
            for (int i = tarhnv.ewqdju(0); 
                (i < text.Length); i += tarhnv.ewqdju(1))
            {
                // The key entry is added before every character, so its effect grows with the
                // length of the text.
                num = (num + (ulong)keys[tarhnv.ewqdju(0)]);
                num = (num + text[i]);
                num = (num * (ulong)tarhnv.ewqdjv(9));
            }
            return (KeyEncoding.Encode(BitConverter.GetBytes(num), tarhnv.ewqdju(0) != 0) 
                        + tarhnu.ewqdjr(19081)).Substring(tarhnv.ewqdju(0), tarhnv.ewqdju(4));
        }
        
        public static string OffsetCode(string text, int[] keys)
        {
            ulong num = ((ulong)tarhnv.ewqdjv(6) + (ulong)keys[tarhnv.ewqdju(6)] - (ulong)keys[tarhnv.ewqdju(0)]);
            for (int i = tarhnv.ewqdju(0); 
                (i < text.Length); i += tarhnv.ewqdju(1))
            {
                num = (num + text[i]);
                num = (num * (ulong)tarhnv.ewqdjv(10));
            }
            return (KeyEncoding.Encode(BitConverter.GetBytes(num), tarhnv.ewqdju(0) != 0) 
                        + tarhnu.ewqdjr(19150)).Substring(tarhnv.ewqdju(0), tarhnv.ewqdju(4));
        }
        
        public static int ReverseIndex(string text, int[] keys)
        {
            ulong num = (ulong)tarhnv.ewqdjv(11);
            for (int i = tarhnv.ewqdju(0); 
                (i < text.Length); i += tarhnv.ewqdju(1))
            {
                // The loop index is advanced an extra step whenever it is a multiple of the key
                // entry, so some characters are skipped. A zero key entry makes the modulo throw
                // DivideByZeroException.
                i = (i + ((i % keys[tarhnv.ewqdju(1)]) 
                            == tarhnv.ewqdju(0) ? 1 : 0));
                num = (num + text[(text.Length - tarhnv.ewqdju(1)) 
                            - i]);
                num = (num * (ulong)tarhnv.ewqdjv(12));
            }
            // The cast keeps only the low 32 bits of the hash before the absolute value is taken.
            return Math.Abs(((int)(num)));
        }
    }
    internal class LicenseSnapshot : tarhlw
    {
        private readonly System.Reflection.Assembly assembly;
        private readonly System.DateTime timestamp;
        private readonly string key;
        private readonly string rawKey;
        private readonly string label;
        private readonly string version;
        private readonly string detail;
        private readonly string note;

        public System.Reflection.Assembly slknvr
        { get { return assembly; } }

        public System.DateTime slknvs
        { get { return timestamp; } }

        public string slknvt
        { get { return key; } }

        public string RawKey
        { get { return rawKey; } }

        public string slknvu
        { get { return label; } }

        public string slknvv
        { get { return version; } }

        public string slknvw
        { get { return detail; } }

        public string slknvx
        { get { return note; } }

        /// <summary>
        /// Copies every value once, so later changes to the source do not reach the snapshot. The
        /// key property reports a fixed string, while the source's real key is kept in RawKey.
        /// </summary>
        public LicenseSnapshot(tarhlw source)
        {
            assembly = source.slknvr;
            timestamp = source.slknvs;
            key = tarhnu.ewqdjr(18946);
            rawKey = source.slknvt;
            detail = source.slknvw;
            note = source.slknvx;
            label = source.slknvu;
            version = source.slknvv;
        }
    }
    internal class LicenseInfo : tarhlw
    {
        private string label = tarhnu.ewqdjr(19037);

        private string version = tarhnu.ewqdjr(17800);

        private string detail = tarhnu.ewqdjr(17891);

        private string note = tarhnu.ewqdjr(17916);
        private string key;

        /// <summary>
        /// Reports the assembly that contains LicenseInfo itself.
        /// </summary>
        public System.Reflection.Assembly slknvr
        { get { return typeof(LicenseInfo).Assembly; } }

        /// <summary>
        /// Reports a new UTC time on each read rather than a stored value.
        /// </summary>
        public System.DateTime slknvs
        { get { return DateTime.UtcNow; } }

        public string slknvt
        { get { return key; } set { key = value; } }

        public string slknvu
        { get { return label; } set { label = value; } }

        public string slknvv
        { get { return version; } set { version = value; } }

        public string slknvw
        { get { return detail; } set { detail = value; } }

        public string slknvx
        { get { return note; } set { note = value; } }

        /// <summary>
        /// Only the key is set here; the other fields keep their initializer values until a setter
        /// changes them.
        /// </summary>
        public LicenseInfo(string licenseKey)
        {
            slknvt = licenseKey;
        }
    }
}
