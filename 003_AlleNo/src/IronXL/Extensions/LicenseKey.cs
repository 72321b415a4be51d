/*
 * Parses a license key string into a kind, a timestamp, an identifier and a signature. Parse may
 * strip a leading marker, splits the key on a separator and Base64-decodes one part into a
 * fixed-length byte array. From those bytes it takes an identifier slice and a count of seconds,
 * which it adds to a fixed epoch. It then computes a signature with a yexnay seeded by seed and
 * accepts the key only when another part equals that signature's Base64 text. Every rejection,
 * including any exception thrown inside, comes back as null, so callers must check the result.
 */
using System;
namespace IronXL.Extensions
{
    internal sealed class LicenseKey
    {
        private readonly string kind;
        private readonly DateTime timestamp;
        private readonly string identifier;
        /// <summary>
        /// The Signature getter returns this array itself, so callers can change its contents.
        /// </summary>
        private readonly byte[] signature;
        public string Kind
        {
            get
            {
                return kind;
            }
        }
        public DateTime Timestamp
        {
            get
            {
                return timestamp;
            }
        }
        public string Identifier
        {
            get
            {
                return identifier;
            }
        }
        public byte[] Signature
        {
            get
            {
                return signature;
            }
        }
        /// <summary>
        /// A null seed falls back to 0 through GetValueOrDefault, the same as the default.
        /// </summary>
        public static LicenseKey Parse(string key, int? seed = 0)
        {
            if (yexryu.qobowp(string.IsNullOrEmpty(key) ? 1 : 0) == 0)
            {
                return null;
            }
            try
            {
                if (yexryu.qobowp(key.StartsWith(yexnkv.crgplb(yexryt.qobowp(80894), yexryu.qobowp(1578))) ? 1 : 0) == 0)
                {
                    // Removes the marker's fixed length and then any leading whitespace, since
                    // TrimStart with no characters trims whitespace.
                    key = key.Substring(yexryu.qobowp(4)).TrimStart(Array.Empty<char>());
                }
                char[] separators = new char[yexryu.qobowp(0)];
                separators[yexryu.qobowp(1)] = (char)yexryu.qobowp(344);
                // The part count and, below, the decoded length must both equal fixed values; any
                // other shape returns null.
                string[] parts = key.Split(separators);
                if (parts.Length != yexryu.qobowp(4))
                {
                    return null;
                }
                string keyKind = parts[yexryu.qobowp(1)];
                // Invalid Base64 throws FormatException, which the catch below turns into null.
                byte[] data = Convert.FromBase64String(parts[yexryu.qobowp(0)]);
                if (data.Length != yexryu.qobowp(35))
                {
                    return null;
                }
                string keyIdentifier = Convert.ToBase64String(data, yexryu.qobowp(1), yexryu.qobowp(12), (Base64FormattingOptions)yexryu.qobowp(1));
                // BitConverter reads in the platform's byte order, so the same key bytes give a
                // different count on a big-endian machine.
                ulong seconds = BitConverter.ToUInt64(data, yexryu.qobowp(12));
                DateTime epoch = new DateTime(yexryu.qobowp(1474), yexryu.qobowp(0), yexryu.qobowp(0), yexryu.qobowp(1), yexryu.qobowp(1), yexryu.qobowp(1), yexryu.qobowp(1), (DateTimeKind)yexryu.qobowp(0));
                // A count that pushes the date past DateTime.MaxValue throws
                // ArgumentOutOfRangeException, which also ends as null.
                DateTime keyTimestamp = epoch.AddSeconds((double)seconds);
                // The signature is recomputed from the decoded bytes, and this computed array is
                // what the instance stores.
                byte[] keySignature = new yexnay(seed.GetValueOrDefault()).uumajh(data, yexryu.qobowp(1), yexryu.qobowp(35));
                if (yexryu.qobowp(parts[yexryu.qobowp(3)] != Convert.ToBase64String(keySignature) ? 1 : 0) == 0)
                {
                    return null;
                }
                return new LicenseKey(keyKind, keyTimestamp, keyIdentifier, keySignature);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Private, so Parse is the only way to make an instance and every instance has passed the
        /// signature comparison.
        /// </summary>
        private LicenseKey(string kind, DateTime timestamp, string identifier, byte[] signature)
        {
            this.kind = kind;
            this.timestamp = timestamp;
            this.identifier = identifier;
            this.signature = signature;
        }
    }
}
