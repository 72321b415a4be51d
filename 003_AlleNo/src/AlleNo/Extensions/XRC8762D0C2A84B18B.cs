/*
 * Derives short checksum strings and one integer from text with a multiply-and-add hash over its
 * characters. Start values and multipliers come from qqytdz, and several variants mix in entries
 * of a caller-supplied seed array. The string variants turn the final 64-bit value into bytes or
 * formatted digits, append a fetched string and cut a fixed-length Substring. ProductInfoCopy
 * takes a one-time snapshot of an existing qqyoyd but swaps in its own Name.
 */
using AlleNo.Internal.Compat;
using AlleNo.Internal.Shared;
using System;
using System.Linq;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class KeyChecksum
    {
        /// <summary>
        /// Hashes the visited characters, then XORs the result with the seed at index bvtfwh(0); a
        /// seeds array too short for that index throws IndexOutOfRangeException, and null text
        /// throws at text.Length.
        /// </summary>
        public static string HashXorSeed(string text, int[] seeds)
        {
            long start = qqytdz.bvtfwi(110);
            // Casting the long start to ulong keeps its bit pattern, so a negative start becomes a
            // large unsigned value.
            ulong hash = (ulong)start;
            for (int i = qqytdz.bvtfwh(1); i < text.Length; i += qqytdz.bvtfwh(0))
            {
                hash += text[i];
                // Under default unchecked compilation the ulong product wraps modulo 2^64 instead
                // of throwing.
                hash *= (ulong)qqytdz.bvtfwi(111);
            }
            // The Substring start and length come from qqytdz, so the concatenated text must reach
            // at least that length or ArgumentOutOfRangeException is thrown.
            return string.Concat(qqypaa.wyinek(BitConverter.GetBytes(hash ^ (ulong)seeds[qqytdz.bvtfwh(0)]), qqytdz.bvtfwh(1) != 0), qqytdy.bvtfwe(500954)).Substring(qqytdz.bvtfwh(1), qqytdz.bvtfwh(8));
        }

        public static string HashReversed(string text)
        {
            long start = qqytdz.bvtfwi(112);
            ulong hash = (ulong)start;
            for (int i = qqytdz.bvtfwh(1); i < text.Length; i += qqytdz.bvtfwh(0))
            {
                // Reads from the end, at text.Length minus bvtfwh(0) minus i, mirroring the
                // forward walk of the other methods.
                hash += text[text.Length - qqytdz.bvtfwh(0) - i];
                hash *= (ulong)qqytdz.bvtfwi(113);
            }
            return string.Concat(qqypaa.wyinek(BitConverter.GetBytes(hash), qqytdz.bvtfwh(1) != 0), qqytdy.bvtfwe(500945)).Substring(qqytdz.bvtfwh(1), qqytdz.bvtfwh(8));
        }

        public static string HashFormatted(string text)
        {
            long start = qqytdz.bvtfwi(114);
            ulong hash = (ulong)start;
            for (int i = qqytdz.bvtfwh(1); i < text.Length; i += qqytdz.bvtfwh(0))
            {
                hash += text[i];
                hash *= (ulong)qqytdz.bvtfwi(115);
            }
            // Formats the hash with a fetched format string and adds a fetched suffix before
            // cutting 18-style fixed-length output from qqytdz values.
            return (hash.ToString(qqytdy.bvtfwe(501033)) + qqytdy.bvtfwe(501035)).Substring(qqytdz.bvtfwh(1), qqytdz.bvtfwh(18));
        }

        public static string HashFormattedWithSeed(string text, int[] seeds)
        {
            // The seed is added in long arithmetic before the cast, so a negative seed lowers the
            // start.
            long start = qqytdz.bvtfwi(116) + seeds[qqytdz.bvtfwh(6)];
            ulong hash = (ulong)start;
            for (int i = qqytdz.bvtfwh(1); i < text.Length; i += qqytdz.bvtfwh(0))
            {
                hash += text[i];
                hash *= (ulong)qqytdz.bvtfwi(117);
            }
            return (hash.ToString(qqytdy.bvtfwe(501030)) + qqytdy.bvtfwe(501048)).Substring(qqytdz.bvtfwh(1), qqytdz.bvtfwh(9));
        }

        public static string HashWithOffset(string text, int[] seeds)
        {
            long start = qqytdz.bvtfwi(118);
            ulong hash = (ulong)start;
            for (int i = qqytdz.bvtfwh(1); i < text.Length; i += qqytdz.bvtfwh(0))
            {
                // The same seed entry is added on every pass before the character, so its effect
                // compounds through each later multiply.
                hash += (ulong)seeds[qqytdz.bvtfwh(1)];
                hash += text[i];
                hash *= (ulong)qqytdz.bvtfwi(119);
            }
            return string.Concat(qqypaa.wyinek(BitConverter.GetBytes(hash), qqytdz.bvtfwh(1) != 0), qqytdy.bvtfwe(501041)).Substring(qqytdz.bvtfwh(1), qqytdz.bvtfwh(8));
        }

        public static string HashWithSeedRange(string text, int[] seeds)
        {
            // Shifts the start by the difference of two seed entries, so equal entries leave only
            // the bvtfwi(116) base.
            long start = qqytdz.bvtfwi(116) + seeds[qqytdz.bvtfwh(6)] - seeds[qqytdz.bvtfwh(1)];
            ulong hash = (ulong)start;
            for (int i = qqytdz.bvtfwh(1); i < text.Length; i += qqytdz.bvtfwh(0))
            {
                hash += text[i];
                hash *= (ulong)qqytdz.bvtfwi(120);
            }
            return string.Concat(qqypaa.wyinek(BitConverter.GetBytes(hash), qqytdz.bvtfwh(1) != 0), qqytdy.bvtfwe(501001)).Substring(qqytdz.bvtfwh(1), qqytdz.bvtfwh(8));
        }

        public static int HashSteppedReverse(string text, int[] seeds)
        {
            long start = qqytdz.bvtfwi(121);
            ulong hash = (ulong)start;
            for (int i = qqytdz.bvtfwh(1); i < text.Length; i += qqytdz.bvtfwh(0))
            {
                // Advances i a second time, by bvtfwh(0) or bvtfwh(1) depending on whether i
                // divides evenly by the seed at bvtfwh(0); a zero seed there throws
                // DivideByZeroException.
                i += i % seeds[qqytdz.bvtfwh(0)] == 0 ? qqytdz.bvtfwh(0) : qqytdz.bvtfwh(1);
                hash += text[text.Length - qqytdz.bvtfwh(0) - i];
                hash *= (ulong)qqytdz.bvtfwi(122);
            }
            // Keeps only the low 32 bits before Math.Abs; if they equal int.MinValue, Math.Abs
            // throws OverflowException.
            return Math.Abs((int)hash);
        }
    }

    /// <summary>
    /// All fields are readonly and set once in the constructor, so later changes to the source
    /// object are not reflected.
    /// </summary>
    internal sealed class ProductInfoCopy : qqyoyd
    {
        private readonly System.Reflection.Assembly _assembly;
        private readonly DateTime _buildTime;
        private readonly string _name;
        private readonly string _sourceName;
        private readonly string _licensingUrl;
        private readonly string _licensingDocumentUrl;
        private readonly string _licensingExtensionsUrl;

        public System.Reflection.Assembly Assembly
        {
            get
            {
                return _assembly;
            }
        }

        public DateTime BuildTime
        {
            get
            {
                return _buildTime;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// Exposes the source object's Name, while Name itself returns the replacement string set
        /// in the constructor.
        /// </summary>
        public string amlwku
        {
            get
            {
                return _sourceName;
            }
        }

        public string LicensingUrl
        {
            get
            {
                return _licensingUrl;
            }
        }

        public string LicensingDocumentUrl
        {
            get
            {
                return _licensingDocumentUrl;
            }
        }

        public string LicensingExtensionsUrl
        {
            get
            {
                return _licensingExtensionsUrl;
            }
        }

        public ProductInfoCopy(qqyoyd info)
        {
            _assembly = info.Assembly;
            _sourceName = info.Name;
            _licensingDocumentUrl = info.LicensingDocumentUrl;
            _name = qqytdy.bvtfwe(500994);
            _licensingUrl = info.LicensingUrl;
            _buildTime = info.BuildTime;
            _licensingExtensionsUrl = info.LicensingExtensionsUrl;
        }
    }
}
