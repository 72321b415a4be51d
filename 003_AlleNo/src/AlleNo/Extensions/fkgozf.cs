/*
 * Maps integer ids to strings that are loaded once from a resource embedded in this assembly. The
 * resource name is built by fmodpl(0), which XORs each character of a fixed literal with 116 and
 * the key. The nested StringTable singleton is created on first use of fmodpk. It passes the
 * resource stream through fkgozn.fmodri and reads length-prefixed strings until the end.
 */
using System.Reflection;
using System.IO;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal sealed class fkgozf
    {
        public static string fmodpk(int id)
        {
            // An id with no entry makes the dictionary indexer throw KeyNotFoundException.
            return StringTable.Instance.Get(id);
        }
        public static string fmodpl(int key)
        {
            var chars = "'\u001B\u0011\u001E".ToCharArray();
            for (int i = chars.Length - 1; i >= 0; i--)
                chars[i] = (char)(chars[i] ^ 116 ^ key);
            return new string(chars);
        }

        sealed class StringTable
        {
            private static readonly StringDecoder resourceName;
            public static readonly StringTable Instance;

            private Dictionary<int, string> strings;

            static StringTable()
            {
                // resourceName must be assigned before Instance, because the private constructor
                // calls it.
                resourceName = new StringDecoder(fmodpl);
                Instance = new StringTable();
            }
            private StringTable()
            {
                var stream = fkgozn.fmodri(typeof(StringTable).GetTypeInfo().Assembly.GetManifestResourceStream(resourceName(0)));
                long length = stream.Length;
                var reader = new BinaryReader(stream);
                strings = new Dictionary<int, string>();
                while (stream.Position < length)
                {
                    // The key is (position + 42) ^ 23425, since + binds tighter than ^; an entry
                    // starting at position 0 gets 42 ^ 23425 = 23467, and distinct positions
                    // always give distinct keys.
                    strings.Add((int)stream.Position + 42 ^ 23425, reader.ReadString());
                }
            }

            public string Get(int id)
            {
                return strings[id];
            }
        }

        private delegate string StringDecoder(int key);
    }
}
