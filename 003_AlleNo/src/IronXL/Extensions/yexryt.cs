/*
 * Serves strings by integer key from an embedded manifest resource, which is loaded once. The
 * nested StringTable's static constructor builds the resource name through qobowq(0) and passes
 * the resource stream to yexrzb.qobowp. It then reads length-prefixed strings with BinaryReader
 * until the stream ends. qobowp(key) looks the key up in the resulting dictionary.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace IronXL.Extensions
{
    internal sealed class yexryt
    {
        private delegate string StringDecoder(int key);

        private sealed class StringTable
        {
            public static readonly yexryt.StringTable Instance;

            private static readonly yexryt.StringDecoder decoder;

            private System.Collections.Generic.Dictionary<int, string> strings;

            static StringTable()
            {
                yexryt.StringTable.decoder = new yexryt.StringDecoder(yexryt.qobowq);
                yexryt.StringTable.Instance = new yexryt.StringTable();
            }

            private StringTable()
            {
                System.IO.MemoryStream stream = yexrzb.qobowp(System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(yexryt.StringTable)).Assembly.GetManifestResourceStream(yexryt.StringTable.decoder(0)));
                strings = new System.Collections.Generic.Dictionary<int, string>();
                System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
                long length = stream.Length;
                while (stream.Position < length)
                {
                    // Each key is the string's starting stream position plus 37, XORed with 23501,
                    // so callers must pass keys in that form; an unknown key makes the Dictionary
                    // indexer throw KeyNotFoundException.
                    strings.Add(((int)stream.Position + 37) ^ 23501, reader.ReadString());
                }
            }

            public string Lookup(int key)
            {
                return strings[key];
            }
        }

        public static string qobowp(int key)
        {
            return yexryt.StringTable.Instance.Lookup(key);
        }

        /// <summary>
        /// Builds a name by XORing each char of a fixed literal with 109 and with key, walking the
        /// array from the end.
        /// </summary>
        public static string qobowq(int key)
        {
            char[] chars = "\u001C\u0015\"\"".ToCharArray();
            for (int i = chars.Length - 1; i >= 0; i--)
            {
                chars[i] = (char)(chars[i] ^ 109 ^ key);
            }
            return new string(chars);
        }
    }
}
