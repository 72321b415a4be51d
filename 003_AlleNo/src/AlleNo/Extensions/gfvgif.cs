/*
 * Decodes strings at run time by XOR-ing each character with a byte from a table held in an
 * embedded manifest resource. GetResourceName builds that resource's name by XOR-ing each
 * character of the string returned by gfviil.cnjjig with one fixed value. KeyTable loads the table
 * once through its static Instance, so the first Decrypt call reads the resource and later calls
 * reuse the bytes.
 */
using System;
using System.Reflection;
using System.IO;

namespace AlleNo.Extensions
{
internal sealed class StringDecryptor
{
sealed class KeyTable
    {
        static readonly ResourceNameProvider resourceNameProvider = delegate()
        {
            return StringDecryptor.GetResourceName();
        };
        public static readonly KeyTable Instance = new KeyTable();
        byte[] keyBytes;
        KeyTable()
        {
            Stream resourceStream = Assembly
                .GetExecutingAssembly()
                .GetManifestResourceStream(resourceNameProvider());
            if (resourceStream != null)
            {
                keyBytes = new Byte[resourceStream.Length];
                  resourceStream.Read(keyBytes, 0, keyBytes.Length);
            }

        }
        public string Decrypt(String text, int key)
        {
            Char[] chars = text.ToCharArray();
            int index = 0;
            while (index < chars.Length)
            {
                // Every character gets the same mask: key & 0x7F picks one of the first 128 table
                // bytes, which is then ORed with the whole key; for example, key 0x85 selects byte
                // 5.
                chars[index] ^= 
                    (char)(keyBytes[key & 0x7F] | key);
                index++;
            }

            return new string(chars);
        }
    }
    delegate string ResourceNameProvider();

    public static string Decrypt(string text, int key)
    {
        return KeyTable.Instance.Decrypt(text, key);
    }

    public static string GetResourceName()
    {
        Char[] chars = gfviil.cnjjig("", 60163).ToCharArray();
        int index = chars.Length;
        while (--index >= 0)
        {
            chars[index] = (char)
                (chars[index] ^ -((~((~0x96B & ~0x2112) << 0x4 ^ 0xA74a) - 0x1efa >> 0x4) + 0x1f8a));
        }

        return new string(chars);
    }
}
}
