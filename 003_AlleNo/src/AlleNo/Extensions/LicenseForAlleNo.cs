/*
 * Computes short hash codes and a 128-bit digest, and wraps license data for checking. The static
 * helpers in paiscd hash a string into short digit or byte codes, some of them seeded from a key
 * array. paiscf pads a byte message and mixes it block by block into four running 32-bit state
 * words. paisch collects license values from lqidbm.pagkec plus a caller-supplied text. paiscg
 * then snapshots any paisdp, such as a paisch, into read-only fields.
 */
#pragma warning disable
using System;
namespace AlleNo.Extensions
{
    static class paiscd
    {
        public static string hbseqk (string text, int[] keys)
        {
            // Each helper runs a multiply-accumulate over the characters with ulong wraparound, so
            // long input never throws on overflow.
            ulong hash = unchecked((ulong)0);
            for (int index = 0; index < text.Length; index++) { hash += text[index]; hash *= 1000003; }
            // keys[1] is XORed in after the loop, so keys needs at least two entries. Appending
            // "0000" guarantees Substring(0, 4) has four characters even if pkiojm returns fewer.
            return (System.BitConverter.GetBytes(hash ^ (ulong)keys[1]).pkiojm(false) + "0000").Substring(0, 4);
        }

        public static string hbseql (string text)
        {
            ulong hash = unchecked((ulong)0);
            // Characters are read from last to first, so "ab" and "ba" hash differently here.
            for (int index = 0; index < text.Length; index++) { hash += text[text.Length - 1 - index]; hash *= 10777919; }
            return (System.BitConverter.GetBytes(hash).pkiojm(false) + "0000").Substring(0, 4);
        }

        public static string hbseqm (string text)
        {
            ulong hash = unchecked((ulong)5381);
            for (int index = 0; index < text.Length; index++) { hash += text[index]; hash *= 33; }
            // D20 pads the ulong to exactly 20 digits, since ulong.MaxValue has 20, so the first
            // 10 characters are always digits from the hash itself.
            return (hash.ToString("D20") + "00000000000000000000000000000000000").Substring(0, 10);
        }

        public static string hbseqn (string text, int[] keys)
        {
            // The seed depends on keys[3], so keys must hold at least four entries.
            ulong hash = unchecked((ulong)5381 + (ulong)keys[3]);
            for (int index = 0; index < text.Length; index++) { hash += text[index]; hash *= 31; }
            return (hash.ToString("D20") + "00000000000000000000000000000000000").Substring(0, 8);
        }

        public static string hbseqo (string text, int[] keys)
        {
            ulong hash = unchecked((ulong)0);
            // Key entries cycle with the index: with three keys, character 4 uses keys[1]. An
            // empty keys array throws DivideByZeroException, but only when text is non-empty.
            for (int index = 0; index < text.Length; index++) { hash += (ulong)keys[index % keys.Length]; hash += text[index]; hash *= 1000003; }
            return (System.BitConverter.GetBytes(hash).pkiojm(false) + "0000").Substring(0, 4);
        }
        
        public static string hbseqp (string text, int[] keys)
        {
            // The whole seed expression is unchecked, so negative key values wrap rather than
            // throw. keys needs at least seven entries.
            ulong hash = unchecked((ulong)5381 + (ulong)keys[6] - (ulong)keys[0]);
            for (int index = 0; index < text.Length; index++) { hash += text[index]; hash *= 1048573; };
            return (System.BitConverter.GetBytes(hash).pkiojm(false) + "0000").Substring(0, 4);
        }

        public static int hbseqq (string text, int[] keys)
        {
            ulong hash = unchecked((ulong)0);
            for (int index = 0; index < text.Length; index++)
            {
                // Index 0 always satisfies the test, so the first character read is
                // text[text.Length - 2], not the last one.
                if (index % keys[1] == 0) index++;
                hash += text[text.Length - 1 - index];
                hash *= 2097143;
            }
            // The cast keeps only the low 32 bits of the hash before the absolute value is taken.
            return Math.Abs((int)hash);
        }
    }
    sealed class paiscf
    {
        /// <summary>
        /// These are per-step additive constants, indexed by the step counter in TransformBlock.
        /// </summary>
        private readonly uint[] roundConstants = {0xa4640cba, 0x97425667, 0xc0ea8332, 0x8347f120, 0x762154f1, 0xab98ca26,
        0x2edf0edd, 0x1c33f7eb, 0xc9e9430b, 0x74ec3413, 0x203b4546, 0xbe427479, 0xb35ce7e9, 0x42c055ba, 0x1ae48abe,
        0xe3c3b32f, 0x0cdc26ee, 0xee55e0b9, 0x631096eb, 0xffb5d28c, 0xefb7d2a3, 0xe4b55351, 0xf974cd64, 0xda23a9b3,
        0xd55d19bc, 0x683c6cb1, 0x2d9a8794, 0xc784f6ca, 0x631dcf6a, 0x3c178b1e, 0x2d022b42, 0xf022474b, 0x6330f473,
        0x3fe7dcda, 0xd3bf7309, 0x1ccf49c6, 0xe107a1ab, 0x6ec6da24, 0xd158366f, 0x070e84ee, 0xea47a639, 0xde1d68f5,
        0xc8b2c73b, 0x9cc1b499, 0x52b02f09, 0xb95b7bf9, 0x90c6f1cc, 0xfb6287a6, 0x8ff06c51, 0xa1b45e27};
        private readonly int[] shiftAmounts = { 180, 307, 104, 151, 314, 133, 31, 319, 237, 226, 68, 238, 178, 112, 350, 341, 140,
        211, 96, 213, 89, 53, 173, 301, 151, 39, 276, 119, 320, 162, 335, 31, 352, 250, 165, 101, 110, 154, 299, 133, 248, 61,
        151, 168, 364, 359, 149, 317, 247, 270, 221, 357, 147, 83, 318, 213 };

        /// <summary>
        /// These state words are not reset between calls, so a second digest on the same instance
        /// starts from the first call's final values.
        /// </summary>
        private uint stateA = 0xa7e9521f;
        private uint stateB = 0x096daef1;
        private uint stateC = 0x128cbc2f;
        private uint stateD = 0x54409856;
        private readonly uint[] words = new uint[16];
        private byte[] message;

        // returns 128 bit hash value
        public byte[] jyrwkq (string text)
        {
            return jyrwkr(System.Text.Encoding.UTF8.GetBytes(text));
        }

        // returns 128 bit hash value
        public byte[] jyrwkr (byte[] data)
        {
            message = data;
            byte[] padded = PadMessage();
            // The padded length is always a multiple of 64 bytes, so this counts whole 512-bit
            // blocks.
            int blockCount = padded.Length * 8 / 512;
            for (uint i = 0; i < blockCount; i++)
            {
                CopyBlock(padded, i);
                TransformBlock();
            }
            byte[] hash = new byte[16];
            // The four state words are written in BitConverter's platform byte order, A first.
            System.Array.Copy(System.BitConverter.GetBytes(stateA), 0, hash, 0, 4);
            System.Array.Copy(System.BitConverter.GetBytes(stateB), 0, hash, 4, 4);
            System.Array.Copy(System.BitConverter.GetBytes(stateC), 0, hash, 8, 4);
            System.Array.Copy(System.BitConverter.GetBytes(stateD), 0, hash, 12, 4);
            return hash;
        }

        private void TransformBlock ()
        {
            // The working copies a to d rotate through the roles each step, and they are added
            // back into the state only after all steps finish.
            uint temp, rotated, a = stateA, b = stateB, c = stateC, d = stateD;
            uint mixed = 0;
            int wordIndex = 0;
            for (int i = 0; i < 19; i++)
            {
                if (i >= 0 && i <= 15)
                {
                    mixed = (b & c) | ((~b) & d);
                    wordIndex = i;
                }
                else if (i >= 16 && i <= 31)
                {
                    mixed = (b & d) | (c & (~d));
                    wordIndex = (5 * i + 1) % 16;
                }
                else if (i >= 32 && i <= 47)
                {
                    mixed = b ^ c ^ d;
                    wordIndex = (3 * i + 5) % 16;
                }
                else if (i >= 48 && i <= 63)
                {
                    mixed = c ^ (b | (~d));
                    wordIndex = (7 * i) % 16;
                }
                temp = d;
                d = c;
                c = b;
                rotated = a + mixed + roundConstants[i] + words[wordIndex];
                // Within each step, the rotated sum is added to b, and the old d becomes the new
                // a.
                rotated = (rotated << shiftAmounts[i]) | (rotated >> (32 - shiftAmounts[i]));
                b += rotated;
                a = temp;
            }
            // Adding the block result onto the previous state chains the blocks together.
            stateA += a;
            stateB += b;
            stateC += c;
            stateD += d;
        }

        private void CopyBlock (byte[] buffer, uint blockIndex)
        {
            // This scales the block number before it is used as the starting byte offset.
            blockIndex <<= 4;
            for (uint i = 0; i < 64; i += 4)
                words[i >> 2] = ((uint)buffer[blockIndex + i + 3] << 24) | ((uint)buffer[blockIndex + i + 2] << 16) |
                    ((uint)buffer[blockIndex + i + 1] << 8) | buffer[blockIndex + i];
        }

        private byte[] PadMessage ()
        {
            byte[] padded;
            ulong bitLength;
            uint paddingBits, totalLength;
            // C# % keeps the sign of the dividend, so a 60-byte message (480 bits) gives -32 here.
            // The next line turns that into 480.
            int rawPadding = (448 - message.Length * 8 % 512) % 512;
            paddingBits = (uint)((rawPadding + 512) % 512);
            // the message to hash is multiple of 512 bits - each execution of transform method hashes 512 bits.
            if (paddingBits == 0) paddingBits = 512;
            // For example, 3 bytes gives 3 + 53 + 8 = 64 bytes, while 56 bytes forces a full extra
            // 512-bit block, giving 128 bytes.
            totalLength = (uint)(message.Length + (paddingBits / 8) + 8);
            padded = new byte[totalLength];
            for (int i = 0; i < message.Length; i++) padded[i] = message[i];
            // The 0x80 marker byte sits directly after the message, at the start of the padding.
            padded[message.Length] |= 0x80;
            bitLength = (ulong)message.Length * 8;
            // The bit length fills the last 8 bytes, least significant byte first.
            for (int i = 8; i > 0; i--) padded[totalLength - i] = (byte)((bitLength >> ((8 - i) * 8)) & 0xFF);
            return padded;
        }
    }
    /// <summary>
    /// Values are copied once at construction, so later changes to the source are not seen.
    /// </summary>
    class paiscg : paisdp
    {
        public System.Reflection.Assembly tgdgmk => assembly;
        public System.DateTime tgdgml => timestamp;
        /// <summary>
        /// tgdgmm returns the value produced by paisfl.wxhjsy, not the source's tgdgmm. That source
        /// value is exposed as jtyiyh instead.
        /// </summary>
        public string tgdgmm => hiddenText;
        public string jtyiyh => licenseText;
        public string tgdgmn => publicKey;
        public string tgdgmo => locked;
        public string tgdgmp => email;
        public string tgdgmq => key;
        public string tgdgmr => expires;
        public string tgdgms => signature;
        private readonly System.Reflection.Assembly assembly;
        private readonly System.DateTime timestamp;
        private readonly string hiddenText;
        private readonly string licenseText;
        private readonly string publicKey;
        private readonly string locked;
        private readonly string email;
        private readonly string key;
        private readonly string expires;
        private readonly string signature;
        public paiscg(paisdp source)
        {
            assembly = source.tgdgmk;
            timestamp = source.tgdgml;
            hiddenText = paisfl.wxhjsy(11790);
            licenseText = source.tgdgmm;
            publicKey = source.tgdgmn;
            locked = source.tgdgmo;
            email = source.tgdgmp;
            key = source.tgdgmq;
            expires = source.tgdgmr;
            signature = source.tgdgms;
        }
    }
    class paisch : paisdp
    {
        /// <summary>
        /// The assembly that contains paisch, and a fresh UTC time on every read.
        /// </summary>
        public System.Reflection.Assembly tgdgmk => typeof(paisch).Assembly;
        public System.DateTime tgdgml => System.DateTime.UtcNow;
        public string tgdgmm { get => licenseText; set => licenseText = value; }
        public string tgdgmn { get => publicKey; set => publicKey = value; }
        public string tgdgmo { get => locked; set => locked = value; }
        public string tgdgmp { get => email; set => email = value; }
        public string tgdgmq { get => key; set => key = value; }
        public string tgdgmr => expires;
        public string tgdgms => signature;
#pragma warning disable IDE0044 // Add readonly modifier
        private string licenseText = null;
        /// <summary>
        /// These initializers read lqidbm.pagkec once per instance, before the constructor body
        /// runs.
        /// </summary>
        private string publicKey = lqidbm.pagkec.PublicKey;
        private string locked = lqidbm.pagkec.Locked;
        private string email = lqidbm.pagkec.Email;
        private string key = lqidbm.pagkec.Key;
        private readonly string expires = lqidbm.pagkec.Expires.LicenseDateTime;
        private readonly string signature = lqidbm.pagkec.Signature;
#pragma warning restore IDE0044 // Add readonly modifier

        public paisch(string text)
        {
            // The setter stores the caller's text as the license text, which is null until then.
            tgdgmm = text;
        }
    }
}
