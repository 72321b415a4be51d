using System;
using System.Text;
using AlleNo.Parsing;

namespace AlleNo.Extensions
{
    internal static class kqbkch
    {

        public static string genbjz(string text, int[] keys)
        {
            ulong hash = (ulong)kqbkfv.deqibz(0);
            for (var i = kqbkfv.deqiby(0); i < text.Length; i += kqbkfv.deqiby(1))
            {
                hash += text[i];
                hash *= (ulong)kqbkfv.deqibz(1);
            }
            return string.Concat(kqbkce.llxfkq(BitConverter.GetBytes(hash ^ (ulong)keys[kqbkfv.deqiby(1)]), kqbkfv.deqiby(0) != 0), kqbkfu.deqibv(27225))
                .Substring(kqbkfv.deqiby(0), kqbkfv.deqiby(4));
        }

        public static string genbka(string text)
        {
            ulong hash = (ulong)kqbkfv.deqibz(2);
            for (var i = kqbkfv.deqiby(0); i < text.Length; i += kqbkfv.deqiby(1))
            {
                hash += text[text.Length - kqbkfv.deqiby(1) - i];
                hash *= (ulong)kqbkfv.deqibz(3);
            }
            return string.Concat(kqbkce.llxfkq(BitConverter.GetBytes(hash), kqbkfv.deqiby(0) != 0), kqbkfu.deqibv(27234))
                .Substring(kqbkfv.deqiby(0), kqbkfv.deqiby(4));
        }

        public static string genbkb(string text)
        {
            ulong hash = (ulong)kqbkfv.deqibz(4);
            for (var i = kqbkfv.deqiby(0); i < text.Length; i += kqbkfv.deqiby(1))
            {
                hash += text[i];
                hash *= (ulong)kqbkfv.deqibz(5);
            }
            return (hash.ToString(kqbkfu.deqibv(27242)) + kqbkfu.deqibv(27240))
                .Substring(kqbkfv.deqiby(0), kqbkfv.deqiby(41));
        }


        public static string genbkc(string text, int[] keys)
        {
            var hash = (ulong)kqbkfv.deqibz(6) + (ulong)keys[kqbkfv.deqiby(6)];
            for (var i = kqbkfv.deqiby(0); i < text.Length; i += kqbkfv.deqiby(1))
            {
                hash += text[i];
                hash *= (ulong)kqbkfv.deqibz(7);
            }
            return (hash.ToString(kqbkfu.deqibv(27253)) + kqbkfu.deqibv(27259))
                .Substring(kqbkfv.deqiby(0), kqbkfv.deqiby(28));
        }

        public static string genbkd(string text, int[] keys)
        {
            ulong hash = (ulong)kqbkfv.deqibz(8);
            for (var i = kqbkfv.deqiby(0); i < text.Length; i += kqbkfv.deqiby(1))
            {
                hash += (ulong)keys[kqbkfv.deqiby(0)];
                hash += text[i];
                hash *= (ulong)kqbkfv.deqibz(9);
            }
            return string.Concat(kqbkce.llxfkq(BitConverter.GetBytes(hash), kqbkfv.deqiby(0) != 0), kqbkfu.deqibv(27558))
                .Substring(kqbkfv.deqiby(0), kqbkfv.deqiby(4));
        }

        public static string genbke(string text, int[] keys)
        {
            var hash = (ulong)kqbkfv.deqibz(6) + (ulong)keys[kqbkfv.deqiby(6)] - (ulong)keys[kqbkfv.deqiby(0)];
            for (var i = kqbkfv.deqiby(0); i < text.Length; i += kqbkfv.deqiby(1))
            {
                hash += text[i];
                hash *= (ulong)kqbkfv.deqibz(10);
            }
            return string.Concat(kqbkce.llxfkq(BitConverter.GetBytes(hash), kqbkfv.deqiby(0) != 0), kqbkfu.deqibv(27625))
                .Substring(kqbkfv.deqiby(0), kqbkfv.deqiby(4));
        }

        public static int genbkf(string text, int[] keys)
        {
            ulong hash = (ulong)kqbkfv.deqibz(11);
            for (var i = kqbkfv.deqiby(0); i < text.Length; i += kqbkfv.deqiby(1))
            {
                i += i % keys[kqbkfv.deqiby(1)] == kqbkfv.deqiby(0) ? 1 : 0;
                hash *= (ulong)kqbkfv.deqibz(12);
                hash += text[text.Length - kqbkfv.deqiby(1) - i];
            }
            return Math.Abs((int)hash);
        }
    }
}
