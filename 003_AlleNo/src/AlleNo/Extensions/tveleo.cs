using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    internal static class tveleq
    {
        public static bool abukgt(
            string key,
            tvelgg settings,
            out string url)
        {
            KeyMatcher matcher = new KeyMatcher();
            matcher.Key = key;
            url = null;
            // A blank key never matches anything, so the lookup is skipped and url stays null.
            if (String.IsNullOrWhiteSpace(matcher.Key))
                return false;

            string json = ReadEmbeddedLicenses();
            List<tvelfp> list = abukgu(json);
            // Find returns the first entry whose key is exactly equal, using an ordinal,
            // case-sensitive comparison. Later duplicates are ignored.
            tvelfp entry = list.Find(new Predicate<tvelfp>(matcher.Matches));
            // A matching entry still yields no URL unless its flag is set.
            if (entry != null && entry.ivwygc)
            {
                url = tvelev.hyvors(settings, entry.ivwyfz);
                return true;
            }
            return false;
        }

        public static List<tvelfp> abukgu(string json)
        {
            try
            {
                // The JSON literal "null" deserialises to null. It is normalised to an empty list
                // so callers never receive null.
                List<tvelfp> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<tvelfp>>(json);
                if (list == null)
                    list = new List<tvelfp>();
                return list;
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("An error occured while trying to get list from API response: " + ex.Message + tvelic.vlqgvd(25709), ConsoleColor.DarkYellow);
                // Malformed JSON is logged and treated as an empty list instead of propagating the
                // exception.
                return new List<tvelfp>();
            }
        }

        public static string abukgv(List<tvelfp> list)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject((object) list, Newtonsoft.Json.Formatting.Indented);
        }

        private static string ReadEmbeddedLicenses()
        {
            byte[] bytes = TorteNo.Properties.Resources.rvhmrm;
            using (MemoryStream memoryStream = new MemoryStream(bytes))
            {
                using (StreamReader reader = new StreamReader((Stream)memoryStream))
                    return reader.ReadToEnd();
            }
        }

        private sealed class KeyMatcher
        {
            public string Key;

            internal bool Matches(tvelfp entry)
            {
                return entry.yscmkn == this.Key;
            }
        }
    }

    internal static class tvelet
    {
        private static readonly char[] Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567".ToCharArray();
        private static readonly int Mask = Alphabet.Length - 1;
        private static readonly int Shift;
        private static readonly Dictionary<char, int> CharMap = new Dictionary<char, int>();
        private const string Separator = "-";

        public class kohgij : Exception
        {
            internal kohgij(string message)
                : base(message)
            {
            }
        }

        static tvelet()
        {
            int index = 0;
            while (index < Alphabet.Length)
            {
                CharMap[Alphabet[index]] = index;
                ++index;
            }

            // Shift is the number of bits each Base32 character carries, 5 here, because
            // Alphabet.Length is 32. Mask is 31 for the same reason.
            Shift = NumberOfTrailingZeros(Alphabet.Length);
        }

        private static int NumberOfTrailingZeros(int value)
        {
            if (value == 0)
                return 32;
            int num1 = 31;
            int num2 = value << 16;
            if (num2 != 0)
            {
                num1 -= 16;
                value = num2;
            }

            int num3 = value << 8;
            if (num3 != 0)
            {
                num1 -= 8;
                value = num3;
            }

            int num4 = value << 4;
            if (num4 != 0)
            {
                num1 -= 4;
                value = num4;
            }

            int num4a = value << 2;
            if (num4a != 0)
            {
                num1 -= 2;
                value = num4a;
            }
            // Adds 1 when bit 30 of the remaining value is clear, which finishes the binary search
            // for the lowest set bit. For the 32-letter alphabet this yields 5.
            return num1 - (int) ((uint) (value << 1) >> 31);
        }

        public static byte[] jctufy(string encoded)
        {
            // Padding, whitespace and case are normalised before decoding, so "mzxw6===" and
            // "MZXW6" decode to the same bytes.
            encoded = encoded.Trim().Replace("=", "");
            encoded = Regex.Replace(encoded, "\n|\r|\\s+", "");
            encoded = encoded.ToUpper();
            if (encoded.Length == 0)
                return new byte[0];

            // Truncating division drops the partial trailing bits. For example, 8 characters give
            // 8*5/8 = 5 bytes and 7 characters give 35/8 = 4 bytes.
            int outLength = encoded.Length * Shift / 8;
            byte[] result = new byte[outLength];
            int buffer = 0;
            int next = 0;
            int bitsLeft = 0;
            foreach (char c in encoded.ToCharArray())
            {
                // Any character outside the alphabet aborts the whole decode, including 0, 1 and
                // 8, which Base32 does not use.
                if (!CharMap.ContainsKey(c))
                {
                    throw new tvelet.kohgij("Illegal character in Base32 input.  This can occur if you have replaced zeroes with Os or ones with I or Ls: " +
                        c.ToString());
                }

                buffer <<= Shift;
                buffer |= CharMap[c] & Mask;
                bitsLeft += Shift;
                if (bitsLeft < 8)
                    continue;

                // Emits the top 8 of the bitsLeft pending bits. Older bits stay in the high part
                // of buffer but are never read again, because only the low bitsLeft bits matter
                // after each shift.
                result[next++] = (byte) (buffer >> (bitsLeft - 8));
                bitsLeft -= 8;
            }
            return result;
        }

        public static string jctufz(byte[] data, bool padOutput = false)
        {
            // An empty input returns an empty string early, because data[0] is read before the
            // loop.
            if (data.Length == 0)
                return "";
            if (data.Length >= tvelid.vlqgvg(1050))
                throw new ArgumentOutOfRangeException(tvelic.vlqgvd(25751));

            // This is the rounded-up number of 5-bit groups. For example, 8 bytes are 64 bits,
            // which give (64+4)/5 = 13 characters.
            int outputLength = (data.Length * 8 + Shift - 1) / Shift;
            StringBuilder result = new StringBuilder(outputLength);
            int buffer = data[0];
            int next = 1;
            int bitsLeft = 8;
            while (bitsLeft > 0 || next < data.Length)
            {
                if (bitsLeft < Shift)
                {
                    if (next < data.Length)
                    {
                        buffer <<= 8;
                        buffer |= data[next++] & 255;
                        bitsLeft += 8;
                    }
                    else
                    {
                        // Once the input is exhausted, the remaining bits are left-aligned with
                        // zero fill so the final character still takes 5 bits.
                        int pad = Shift - bitsLeft;
                        buffer <<= pad;
                        bitsLeft += pad;
                    }
                }
                int index = Mask & (buffer >> (bitsLeft - Shift));
                bitsLeft -= Shift;
                result.Append(Alphabet[index]);
            }

            if (padOutput)
            {
                // Pads the output to a multiple of 8 characters. When the length is already a
                // multiple, padding is 8 and the ternary turns that into no characters.
                int padding = 8 - result.Length % 8;
                if (padding > 0)
                    result.Append(new string((char) tvelid.vlqgvg(1051), padding == 8 ? 0 : padding));
            }
            return result.ToString();
        }
    }

    internal static class tveleu
    {
        public static string xuefkv()
        {
            try
            {
                var temp = new DeviceId.DeviceIdBuilder();
                temp = DeviceId.DeviceIdBuilderExtensions.AddMachineName(temp); 
                temp = DeviceId.DeviceIdBuilderExtensions.AddOsVersion(temp);
                temp = DeviceId.DeviceIdBuilderExtensions.AddUserName(temp);
                // Any failure while reading machine details yields an empty identifier instead of
                // an exception.
                return temp.ToString();
            }
            catch
            {
            }

            return "";
        }

        public static string xuefkw()
        {
            return new tvelfz().ToString();
        }

        public static string xuefkx()
        {
            // Returns an empty string when no frame outside this library or Microsoft assemblies
            // is found.
            return FindCallingAssembly() is { } assembly ? ToIdentityGuid(BuildAssemblyIdentity(assembly)) : "";
        }

        private static string BuildAssemblyIdentity(System.Reflection.Assembly assembly)
        {
            System.Reflection.AssemblyName name = assembly.GetName();
            byte[] publicKeyToken = name.GetPublicKeyToken();
            StringBuilder builder = new StringBuilder();
            builder.Append(name.Name);
            if (publicKeyToken != null && publicKeyToken.Length != 0)
                builder.Append("_" + BitConverter.ToString(publicKeyToken).Replace("-", ""));

            System.Runtime.InteropServices.GuidAttribute guidAttribute = (System.Runtime.InteropServices.GuidAttribute) System.Reflection.CustomAttributeExtensions.GetCustomAttribute(assembly, typeof(System.Runtime.InteropServices.GuidAttribute));
            if (guidAttribute != null)
                builder.Append("_" + guidAttribute.Value);
            return builder.ToString();
        }

        private static string ToIdentityGuid(string identity)
        {
            tveley tveley = new tveley();
            byte[] fromUTF8 = Encoding.UTF8.GetBytes(identity);
            byte[] source = tveley.kbtxpe(fromUTF8);
            Guid guid = new Guid(source);
            // The identity text is hashed into the Guid bytes. new Guid requires exactly 16 bytes,
            // so kbtxpe must return 16.
            return string.Format("{0}{1}", (object) guid, (object) (identity.Contains("-PreRelease") ? "-preview" : ""));
        }

        private static System.Reflection.Assembly FindCallingAssembly()
        {
            System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace();
            for (int index = 0; index < stackTrace.FrameCount; ++index)
            {
                System.Diagnostics.StackFrame frame = stackTrace.GetFrame(index);
                System.Reflection.MethodBase methodBase = frame.GetMethod();
                Type type = methodBase.DeclaringType;
                // The first frame whose assembly is neither this library nor named with a
                // Microsoft prefix counts as the caller. Frames from inlined methods may be
                // absent.
                if (type != null
                    && type.Assembly != typeof(tvelfb).Assembly
                    && !type.Assembly.FullName.StartsWith("Microsoft"))
                    return type.Assembly;
            }
            return null;
        }
    }

    internal static class tvelev
    {
        public static string hyvorq(tvelgg settings)
        {
            return string.Concat(
                tvelic.vlqgvd(26187),
                settings.rgpqmd,
                tvelic.vlqgvd(26119),
                EnsureTrailing(settings.rgpqme),
                tvelic.vlqgvd(26280),
                EnsureTrailing(settings.rgpqmi));
        }

        public static string hyvorr(tvelgg settings, string suffix = null)
        {
            string result = tvelic.vlqgvd(24837) + settings.rgpqmd + tvelic.vlqgvd(25060) + EnsureTrailing(settings.rgpqmi);
            if (!string.IsNullOrEmpty(suffix))
                result = result + tvelic.vlqgvd(24699) + suffix;
            return result;
        }

        public static string hyvors(tvelgg settings, string suffix = null)
        {
            string result = string.Concat(
                tvelic.vlqgvd(24626),
                settings.rgpqmd,
                tvelic.vlqgvd(24738),
                EnsureTrailing(settings.rgpqme),
                tvelic.vlqgvd(25369));
            if (!string.IsNullOrEmpty(suffix))
                result = result + tvelic.vlqgvd(25578) + suffix;
            return result;
        }

        public static string hyvort(tvelgg settings, string suffix = null)
        {
            string result = settings.rgpqmd + tvelic.vlqgvd(25503) + EnsureTrailing(settings.rgpqme) + tvelic.vlqgvd(32004);
            if (!string.IsNullOrEmpty(suffix))
                result = result + tvelic.vlqgvd(32156) + suffix;
            return result;
        }

        public static string hyvoru(string host, string path, string suffix = null)
        {
            string result = string.Concat(
                tvelic.vlqgvd(32153),
                host,
                tvelic.vlqgvd(32162),
                path,
                tvelic.vlqgvd(31894));
            if (!string.IsNullOrEmpty(suffix))
                result = result + tvelic.vlqgvd(32612) + suffix;
            return result;
        }

        public static string hyvorv(bool? flag = null)
        {
            if (!flag.HasValue)
                return tvelic.vlqgvd(32533);
            return tvelic.vlqgvd(32731);
        }

        private static string EnsureTrailing(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            // The value is changed only when the marker is absent, so a value that already
            // contains it passes through untouched.
            if (!value.Contains(tvelic.vlqgvd(32354)))
            {
                if (!value.EndsWith(tvelic.vlqgvd(32261)))
                    value += tvelic.vlqgvd(32261);
                value += tvelic.vlqgvd(32354);
            }
            return value;
        }
    }

    internal static class tvelew
    {
        public static string jwwsso(string text, int[] seeds)
        {
            ulong num = (ulong) tvelid.vlqgvh(0);
            for (int index = 0; index < text.Length; ++index)
            {
                // Each UTF-16 code unit is added and then the total is multiplied, with ulong
                // overflow wrapping silently. The result therefore depends on character order.
                num += (ulong) text[index];
                num *= (ulong) tvelid.vlqgvh(1);
            }

            // The 8-byte hash encodes to 13 characters, and only the first 6 are kept. The
            // appended "=" only matters if the encoding were shorter than the Substring length.
            return (tvelet.jctufz(BitConverter.GetBytes(num ^ (ulong) seeds[1])) + "=")
                .Substring(0, 6);
        }

        public static string jwwssp(string text)
        {
            ulong num = (ulong) tvelid.vlqgvh(2);
            for (int index = 0; index < text.Length; ++index)
            {
                // The text is walked from the end, so this hash differs from the forward-walking
                // ones even for the same start value.
                num += (ulong) text[text.Length - 1 - index];
                num *= (ulong) tvelid.vlqgvh(3);
            }
            return (tvelet.jctufz(BitConverter.GetBytes(num)) + "=").Substring(0, 6);
        }

        public static string jwwssq(string text)
        {
            ulong num = (ulong) tvelid.vlqgvh(4);
            for (int index = 0; index < text.Length; ++index)
            {
                num += (ulong) text[index];
                num *= (ulong) tvelid.vlqgvh(5);
            }
            // D15 zero-pads to at least 15 digits. A ulong can produce up to 20 digits, and the
            // result is then cut to a fixed length.
            return (num.ToString("D15") + "=").Substring(0, tvelid.vlqgvg(34));
        }

        public static string jwwssr(string text, int[] seeds)
        {
            // seeds needs at least 4 elements here. The seed value is sign-extended into ulong, so
            // a negative seed wraps around.
            ulong num = (ulong) tvelid.vlqgvh(6) + (ulong) seeds[3];
            for (int index = 0; index < text.Length; ++index)
            {
                num += (ulong) text[index];
                num *= (ulong) tvelid.vlqgvh(7);
            }
            // D19 guarantees at least 19 digits, so taking 8 characters never fails.
            return (num.ToString("D19") + "=").Substring(0, 8);
        }

        public static string jwwsss(string text, int[] seeds)
        {
            ulong num = (ulong) tvelid.vlqgvh(8);
            for (int index = 0; index < text.Length; ++index)
            {
                // seeds[0] is added once per character, so the result depends on both the seed and
                // the text length.
                num += (ulong) seeds[0];
                num += (ulong) text[index];
                num *= (ulong) tvelid.vlqgvh(9);
            }
            return (tvelet.jctufz(BitConverter.GetBytes(num)) + "=").Substring(0, 6);
        }

        public static string jwwsst(string text, int[] seeds)
        {
            // The subtraction is unchecked ulong arithmetic, so it wraps rather than throwing when
            // seeds[0] exceeds the start value.
            ulong num = (ulong) tvelid.vlqgvh(6) + (ulong) seeds[3] - (ulong) seeds[0];
            for (int index = 0; index < text.Length; ++index)
            {
                num += (ulong) text[index];
                num *= (ulong) tvelid.vlqgvh(10);
            }
            return (tvelet.jctufz(BitConverter.GetBytes(num)) + "=").Substring(0, 6);
        }

        public static int jwwssu(string text, int[] seeds)
        {
            ulong num = (ulong) tvelid.vlqgvh(11);
            for (int index = 0; index < text.Length; ++index)
            {
                // Modifying the loop index inside the body skips characters. A seeds[1] of zero
                // throws DivideByZeroException. If the skip pushes index to text.Length, the read
                // below goes out of range.
                index += index % seeds[1] != 0 ? 0 : 1;
                num += (ulong) text[text.Length - 1 - index];
                num *= (ulong) tvelid.vlqgvh(12);
            }
            // Only the low 32 bits of the hash are kept. Math.Abs throws OverflowException when
            // that value is int.MinValue.
            return Math.Abs((int) num);
        }
    }
}
