/*
 * Serves strings by integer id from a table built once, on first use, from a manifest resource of
 * the executing assembly. The resource is passed through paisfu.wxhjuv and read as consecutive
 * BinaryReader strings.
 */
using System.Reflection;

namespace AlleNo.Extensions;

internal sealed class paisfl {
    public static string wxhjsy(int id) {
        return StringTable.Instance.Get(id);
    }

    public static string wxhjsz(int key) {
        char[] cipherText = "".ToCharArray();
        for (int i = cipherText.Length - 1; i >= 0; --i) {
            cipherText[i] = (char)(cipherText[i] ^ 121 ^ key);
        }

        return new string(cipherText);
    }

    private sealed class StringTable {
        public static readonly StringTable Instance;
        private Dictionary<int, string> strings;
        static readonly StringDecoder decoder;

        static StringTable() {
            // The decoder must be assigned before Instance, because the instance constructor calls
            // it to name the resource.
            decoder = new(paisfl.wxhjsz);
            Instance = new StringTable();
        }

        private StringTable() {
            var assembly = Assembly.GetExecutingAssembly();
            var resource = assembly.GetManifestResourceStream(decoder(0));
            Stream stream = paisfu.wxhjuv(resource);
            var length = stream.Length;
            var reader = new BinaryReader(stream);
            strings = new Dictionary<int, string>();
            while (stream.Position < length) {
                // Each id is the string's starting offset plus 68, XORed with 31360. Offsets are
                // distinct and the XOR is one-to-one, so Add never meets a duplicate.
                strings.Add(((int)stream.Position + 68) ^ 31360, reader.ReadString());
            }
        }

        /// <summary>
        /// An unknown id throws KeyNotFoundException.
        /// </summary>
        public string Get(int id) {
            return strings[id];
        }
    }

    private delegate string StringDecoder(int key);
}
