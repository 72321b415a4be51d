/*
 * Checks an eight-part, dash-separated license key by recomputing a chain of string hashes from
 * the key's readable fields and comparing each result with the stored segments. It then applies a
 * time rule chosen by a prefix on the type field. Validate hands off to iValidate, which calls the
 * Hash routines in a fixed order, each later hash taking text built from the earlier ones, so the
 * segments can only be checked in sequence. The final answer depends on whether the key's first
 * field is among the allowed types the caller passes in.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.ComponentModel;

namespace IronXL
{
#pragma warning disable 1591 // don't complain about missing documentation for this class

    [EditorBrowsable(EditorBrowsableState.Never)]
    static class Lic
    {
        #region internal Hashing routines
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obfuscation(Feature = "virtualization", Exclude = true)]
        private static string Hash1(string read)
        {
            // Adds each character code, then multiplies; ulong arithmetic wraps on overflow in the
            // default unchecked context, and an empty input yields the seed's digits.
            ulong hash = 3071457345618256791;
            for (int i = 0; i < read.Length; i++)
            {
                hash += (char)read[i];
                hash *= 3074157345618158799;
            }
            string hash1check = hash.ToString();
            // The fixed suffix guarantees at least six characters, so Substring(0, 6) cannot throw
            // on a short number.
            hash1check += "73456AA";
            return hash1check.Substring(0, 6);
        }

        [Obfuscation(Feature = "virtualization", Exclude = true)]
        private static string Hash4(string read)
        {
            ulong hash = 3154457345728256791;
            for (int i = 0; i < read.Length; i++)
            {
                hash += (char)read[i];
                hash *= 3071457345620258791;
            }
            // Hex text of a ulong has 1 to 16 characters, so the padding keeps the six-character
            // cut in range.
            string hash4check = hash.ToString("X");
            hash4check += "EE01EE01";
            return hash4check.Substring(0, 6);
        }

        [Obfuscation(Feature = "virtualization", Exclude = true)]
        private static string Hash3(string read)
        {
            ulong hash = 74457345628256792;
            for (int i = 0; i < read.Length; i++)
            {
                hash += (char)read[i];
                hash *= 3071457345618258899;
            }
            string hash3check = hash.ToString("X");
            hash3check += "8800AAEE99";
            // Nine characters are taken, and the ten-character suffix covers even a one-digit hex
            // value.
            return hash3check.Substring(0, 9);
        }

        [Obfuscation(Feature = "virtualization", Exclude = true)]
        private static string Hash2(string read)
        {
            ulong hash = 3174657345628256791;
            for (int i = 0; i < read.Length; i++)
            {
                // Unlike the other hashes, this one walks the input from the last character to the
                // first.
                hash += (char)read[read.Length - 1 - i];
                hash *= 3024457345618158799;
            }
            string hash2check = hash.ToString("X");
            hash2check += "8256A";
            return hash2check.Substring(0, 7);
        }
        #endregion

        #region internal splitting routines
        ///function for splitting a string by a character (-) if not specified.
        [Obfuscation(Feature = "virtualization", Exclude = true)]
        internal static string[] Split(string str, char by = '-')
        {
            // Empty segments are kept, so a doubled dash adds a part and makes the length check
            // fail.
            return str.Split(new char[] { by });
        }
        #endregion

        #region Validation routines
        [Obfuscation(Feature = "virtualization", Exclude = false)]
        internal static bool Validate(string[] KTypes, string key)
        {
            bool valid = iValidate(KTypes, key);
            return valid;
        }

        #endregion

        #region Internal Logic
        static private bool iValidate(string[] KTypes, string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                return false;
            }
            string[] keyparts = Split(key, '-');
            // Fields are: 0 key type, 1 order, 2 to 5 hash segments, 6 type with expiry prefix,
            // and 7 licensee, which therefore cannot contain a dash.
            if (keyparts.Length != 8)
            {
                return false;
            }
            string licensee = keyparts[7];
            string ktype = keyparts[6];
            string keytype = keyparts[0];
            string ktorder = keyparts[1];

            string currenthash = Hash1(keytype + "@" + ktype + "@" + ktorder + "@" + licensee);
            if (keyparts[2] != currenthash) 
                return false;
            // The running hash accumulates dash-joined segments, so Split(currenthash)[n] picks
            // the newest one; this holds because decimal and hex output never contain a dash.
            currenthash = currenthash + "-" + Hash2(currenthash);
            if (keyparts[3] != Split(currenthash)[1]) 
                return false;
            currenthash = currenthash + "-" + Hash3(currenthash + ktorder);
            if (keyparts[4] != Split(currenthash)[2]) 
                return false;
            // Uses culture-aware text comparison, not numeric comparison, so an order of "10"
            // sorts before "5". It then mixes in the hash chain, while "6" mixes in ktype instead.
            currenthash = currenthash + "-" + Hash4(keytype + Hash1((currenthash + ktorder) + ((string.Compare(ktorder, "5") == -1) ? currenthash : ktype)));
            if (keyparts[5] != Split(currenthash)[3]) 
                return false;


            if (ktype.StartsWith("TEx"))
            {
                ktype = ktype.Substring(3);
                // The rest of the field is reversed and read as a hex tick count. For example,
                // "A1" becomes "1A", which is 26 ticks. Non-hex text throws rather than returning
                // false.
                DateTime expiry = new DateTime(Convert.ToInt64(new string(ktype.Reverse().ToArray()), 16));
                if (DateTime.Now > expiry)
                {
                    throw new Exception("Your IronXL Trial license expired on " + expiry.ToString() + ".  Please get licensed at http://vendor.example/license or contact Alex or Jordan at support@vendor.example for a license extension ");
                }
            }
            else if (ktype.StartsWith("UEx"))
            {
                ktype = ktype.Substring(3);
                DateTime supportExpiry = new DateTime(Convert.ToInt64(new string(ktype.Reverse().ToArray()), 16));
                // An upgrade contract is compared with this assembly's build time, not with today,
                // so older builds keep working after the contract ends.
                DateTime buildTime = Assembly.GetExecutingAssembly().GetLinkerTime();
                if (buildTime > supportExpiry)
                    throw new Exception(string.Format("Your IronXL support and upgrade contract expired on {0}.  Version [{1}] of IronXL was created on {2} and the upgrade is not covered by your existing license as purchased.  Please contact Alex and Jordan at support@vendor.example or start a support ticket at https://product.example/ to get your key upgraded. ",
                        supportExpiry, Assembly.GetExecutingAssembly().GetName().Version.ToString(), buildTime));
            }
            else if (ktype.StartsWith("NEx"))
            {
                // No date check is made for this prefix.
                return KTypes.Contains(keytype);
            }
            else
            {
                // An unknown prefix throws instead of returning false, so callers must handle an
                // exception.
                throw new Exception("IronXL license keys have been upgraded for increased security.  Please contact Alex and Jordan at support@vendor.example or start a support ticket at http://vendor.example/excel/ to get your key upgraded.");
            }
            // Reached only after the trial or contract date check has passed.
            return KTypes.Contains(keytype);
        }
        #endregion

        [Obfuscation(Feature = "virtualization", Exclude = true)]
        private static DateTime GetLinkerTime(this Assembly assembly, TimeZoneInfo target = null)
        {
            var filePath = assembly.Location;
            const int c_PeHeaderOffset = 60;
            const int c_LinkerTimestampOffset = 8;

            var buffer = new byte[2048];

            using (var stream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                stream.Read(buffer, 0, 2048);

            // Offset 60 of a PE file holds the position of the PE header, and the link timestamp
            // lies 8 bytes past it as seconds since the Unix epoch.
            var offset = BitConverter.ToInt32(buffer, c_PeHeaderOffset);
            var secondsSince1970 = BitConverter.ToInt32(buffer, offset + c_LinkerTimestampOffset);
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            var linkTimeUtc = epoch.AddSeconds(secondsSince1970);

            // A null target converts into the machine's local time zone.
            var tz = target ?? TimeZoneInfo.Local;
            var localTime = TimeZoneInfo.ConvertTimeFromUtc(linkTimeUtc, tz);

            return localTime;
        }
    }
#pragma warning restore 1591 //
}
