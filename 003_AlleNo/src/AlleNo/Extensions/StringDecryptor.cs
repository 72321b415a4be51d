/*
 * Reverses a character mask on strings: each character is XORed with a key byte chosen by the low
 * four bits of seed, ORed with seed itself. The 16-byte key is read once, from an embedded
 * resource whose name comes from GetResourceName, when Storage is first touched.
 */
using System.IO;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal sealed class StringDecryptor
    {
        public static string Decrypt(string value, int seed)
        {
            return Storage.Instance.Decrypt(value, seed);
        }

        public static string GetResourceName()
        {
            char[] chars = "\u0010\n\u00050+".ToCharArray();
            for (int i = chars.Length - 1; i >= 0; i--)
            {
                chars[i] = (char)(chars[i] ^ 125);
            }
            return new string(chars);
        }

        private sealed class Storage
        {
            private static readonly ResourceNameProvider resourceName;
            public static readonly Storage Instance;

            private byte[] key;

            static Storage()
            {
                // This must run before Instance is built, because the constructor calls
                // resourceName.
                resourceName = new ResourceNameProvider(GetResourceName);
                Instance = new Storage();
            }

            private Storage()
            {
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName.Invoke());
                // If the resource is missing, key stays null and every later Decrypt call throws
                // NullReferenceException.
                if (stream != null)
                {
                    key = new byte[16];
                    stream.Read(key, 0, key.Length);
                }
            }

            public string Decrypt(string value, int seed)
            {
                char[] chars = value.ToCharArray();
                for (int i = value.Length - 1; i >= 0; i--)
                {
                    // For seed 57598 (0xE0FE), the index is 14 and the mask is key[14] | 0xE0FE.
                    // The cast to char keeps the low 16 bits, and every character gets the same
                    // mask. An empty value returns an empty string.
                    chars[i] = (char)(chars[i] ^ (key[seed & 15] | seed));
                }
                return new string(chars);
            }
        }

        private delegate string ResourceNameProvider();
    }
}
