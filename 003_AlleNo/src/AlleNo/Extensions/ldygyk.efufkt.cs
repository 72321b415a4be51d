/*
 * Loads, on first use, a table of strings from an embedded resource and returns them by integer
 * key. The nested singleton gets the resource name from efufks(0) and passes the stream through
 * ldygyt.efufmo. It then reads length-prefixed strings, each keyed by its byte offset; efufkr
 * forwards every lookup to that instance.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
namespace AlleNo.Extensions
{
    internal sealed partial class ldygyk
    {
        private sealed partial class uykbwt
        {
            private static readonly NameDecoder nameDecoder;
            public static readonly uykbwt Instance;
            static uykbwt()
            {
                // Must be assigned before Instance, because the instance constructor calls
                // nameDecoder.
                uykbwt.nameDecoder = ldygyk.efufks;
                uykbwt.Instance = new uykbwt();
            }

            private uykbwt()
            {
                Stream stream = ldygyt.efufmo(Assembly.GetExecutingAssembly().GetManifestResourceStream(uykbwt.nameDecoder(0)));
                BinaryReader binaryReader = new BinaryReader(stream);
                long num = stream.Length;
                sbiemr = new Dictionary<int, string>();
                while (stream.Position < num)
                {
                    // Addition binds tighter than XOR, so the key is (offset + 91) ^ 15131: the
                    // string at offset 0 gets 91 ^ 15131 = 15168, and distinct offsets always give
                    // distinct keys.
                    sbiemr.Add((int)stream.Position + 91 ^ 15131, binaryReader.ReadString());
                }
            }

            public string efufkt(int index)
            {
                // An unknown key throws KeyNotFoundException.
                return sbiemr[index];
            }
        }

        public static string efufkr(int index)
        {
            return uykbwt.Instance.efufkt(index);
        }

        public static string efufks(int key)
        {
            char[] array = "\u001E\u001D;1-".ToCharArray();
            int num = array.Length;
            while ((num += -1) >= 0)
            {
                // XORs each char with 85 ^ key, so applying the same key a second time restores
                // the input.
                array[num] = (char)(array[num] ^ 85 ^ key);
            }
            return new string(array);
        }

        private delegate string NameDecoder(int key);
    }
}
