using System;

namespace AlleNo.Extensions
{
    internal static class nknusd
    {
        /// <summary>
        /// The hash is ulong arithmetic and wraps silently on overflow. seeds needs at least 2
        /// entries.
        /// </summary>
        public static string vespjk(string text, int[] seeds)
        {
            var hash = (ulong)nknuvs.gpkltx(0);
            foreach (var character in text)
            {
                hash += character;
                hash *= (ulong)nknuvs.gpkltx(1);
            }

            // The hex of the 8 hash bytes plus a fixed tail is cut to 6 characters, so only the
            // first 3 bytes matter.
            return $"{nknusa.dkmuhx(BitConverter.GetBytes(hash ^ (ulong)seeds[1]), false)}{nknuvr.gpkltt(31626)}".Substring(0, 6);
        }

        public static string vespjl(string text)
        {
            var hash = (ulong)nknuvs.gpkltx(2);
            for (var index = 0; index < text.Length; index += 1)
            {
                // Reads the text from its last character to its first.
                hash += text[text.Length - 1 - index];
                hash *= (ulong)nknuvs.gpkltx(3);
            }

            return $"{nknusa.dkmuhx(BitConverter.GetBytes(hash), false)}{nknuvr.gpkltt(31629)}".Substring(0, 6);
        }

        public static string vespjm(string text)
        {
            var hash = (ulong)nknuvs.gpkltx(4);
            foreach (var character in text)
            {
                hash += character;
                hash *= (ulong)nknuvs.gpkltx(5);
            }

            // The cut length comes from gpkltw(41), so the padded text must be at least that long.
            return (hash.ToString(nknuvr.gpkltt(31733)) + nknuvr.gpkltt(31739)).Substring(0, nknuvs.gpkltw(41));
        }

        public static string vespjn(string text, int[] seeds)
        {
            // seeds needs at least 4 entries; the start value depends on seeds[3].
            var hash = (ulong)nknuvs.gpkltx(6) + (ulong)seeds[3];
            foreach (var character in text)
            {
                hash += character;
                hash *= (ulong)nknuvs.gpkltx(7);
            }

            return (hash.ToString(nknuvr.gpkltt(31718)) + nknuvr.gpkltt(31716)).Substring(0, 8);
        }

        public static string vespjo(string text, int[] seeds)
        {
            var hash = (ulong)nknuvs.gpkltx(8);
            for (var index = 0; index < text.Length; index += 1)
            {
                // seeds[0] is added before every character, so each character's weight depends on
                // its position.
                hash += (ulong)seeds[0];
                hash += text[index];
                hash *= (ulong)nknuvs.gpkltx(9);
            }

            return $"{nknusa.dkmuhx(BitConverter.GetBytes(hash), false)}{nknuvr.gpkltt(31725)}".Substring(0, 6);
        }

        public static string vespjp(string text, int[] seeds)
        {
            // Subtracting seeds[0] wraps around in ulong when it is larger than the sum.
            var hash = (ulong)nknuvs.gpkltx(6) + (ulong)seeds[3] - (ulong)seeds[0];
            foreach (var character in text)
            {
                hash += character;
                hash *= (ulong)nknuvs.gpkltx(10);
            }

            return $"{nknusa.dkmuhx(BitConverter.GetBytes(hash), false)}{nknuvr.gpkltt(31701)}".Substring(0, 6);
        }

        public static int vespjq(string text, int[] seeds)
        {
            var hash = (ulong)nknuvs.gpkltx(11);
            for (var index = 0; index < text.Length; index += 1)
            {
                // Indexes divisible by seeds[1] skip one character; seeds[1] must not be zero.
                index += index % seeds[1] == 0 ? 1 : 0;

                hash += text[text.Length - 1 - index];
                hash *= (ulong)nknuvs.gpkltx(12);
            }

            // Only the low 32 bits of the hash are kept before the sign is dropped.
            return Math.Abs((int)hash);
        }
    }
}
