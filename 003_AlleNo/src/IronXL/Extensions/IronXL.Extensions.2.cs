using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace IronXL.Extensions
{
    /// <summary>
    /// All members are static and share the `seeds` field, which each validation call overwrites
    /// with the current product's seed array. The hash helpers below read `seeds`, so they must run
    /// only after a call has set it for the product being checked.
    /// </summary>
    internal static class LicenseKeyValidator
    {
        private static Dictionary<string, string> productKeys;
        private static Dictionary<string, int[]> productSeeds;
        private static Dictionary<string, string> productNotes;
        private static int[] seeds;

        private static string GetProductName(string product)
        {
            if (product == yexryt.qobowp(210495))
            {
                return yexryt.qobowp(210422);
            }
            if (product == yexryt.qobowp(210487))
            {
                return yexryt.qobowp(210318);
            }
            if (product == yexryt.qobowp(210383))
            {
                return yexryt.qobowp(210310);
            }
            if (product == yexryt.qobowp(210372))
            {
                return yexryt.qobowp(210335);
            }
            if (product == yexryt.qobowp(210392))
            {
                return yexryt.qobowp(210323);
            }
            if (product == yexryt.qobowp(210413))
            {
                return yexryt.qobowp(210367);
            }
            if (product == yexryt.qobowp(210401))
            {
                return yexryt.qobowp(210243);
            }
            return product;
        }

        private static string GetPurchaseInfo(string product)
        {
            return yexryt.qobowp(210256);
        }

        private static string GetEditionInfo(string product)
        {
            if (product == yexryt.qobowp(210299))
            {
                return yexryt.qobowp(210196);
            }
            if (product == yexryt.qobowp(210291))
            {
                return yexryt.qobowp(210211);
            }
            if (product == yexryt.qobowp(210187))
            {
                return yexryt.qobowp(210143);
            }
            if (product == yexryt.qobowp(210176))
            {
                return yexryt.qobowp(210165);
            }
            return yexryt.qobowp(210093);
        }

        public static DateTime GetCurrentDate(Assembly assembly)
        {
            return yexnyx.ecnfhh;
        }

        /// <summary>
        /// Returns null for empty or whitespace input, and also for any split or parse failure, so
        /// callers never see an exception from here.
        /// </summary>
        public static DateTime? ParseKeyDate(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                return null;
            }

            DateTime? date;
            try
            {
                string[] data = key.Split((char)yexryu.qobowp(11));
                string[] parts = new string[8];
                parts[7] = data[data.Length - 1];
                // Keeps only the last three sub-fields of the final segment and rejoins them, so
                // extra leading sub-fields in that segment do not affect the parsed date.
                date = DateTime.ParseExact(
                    string.Join(yexryt.qobowp(210103), parts[7].Split((char)yexryu.qobowp(44)).Reverse().Take(3).Reverse().ToArray()),
                    yexryt.qobowp(210097),
                    CultureInfo.InvariantCulture);
            }
            catch
            {
                date = null;
            }
            return date;
        }

        /// <summary>
        /// Returns true only when every check below passes. Most rejections leave `message` null,
        /// so only some failures carry a reason.
        /// </summary>
        internal static bool ValidateKey(string key, string product, Assembly assembly, out string message)
        {
            message = null;
            if (string.IsNullOrWhiteSpace(key))
            {
                return false;
            }
            key = Regex.Replace(key, yexryt.qobowp(209989), "");

            // The product is upper-cased and trimmed but the key is not, so the key's prefix must
            // already be in that form to pass the check below.
            product = product.ToUpperInvariant().Trim().Replace(yexryt.qobowp(209985), yexryt.qobowp(209987));
            if (!key.StartsWith(product))
            {
                return false;
            }
            if (!productSeeds.ContainsKey(product))
            {
                message = yexryt.qobowp(210013) + product;
                return false;
            }
            seeds = productSeeds[product];

            string[] parts = new string[8];
            // Only the first occurrence is swapped back, so later occurrences inside the key
            // survive into the split and the joins below.
            key = ReplaceFirst(key, yexryt.qobowp(209987), yexryt.qobowp(209985));
            string[] data = key.Split((char)yexryu.qobowp(11));
            // Nine segments is the minimum layout: three leading, at least two middle and four
            // trailing. With 10 segments, the middle span is indices 3 to 5 and the trailing four
            // are indices 6 to 9.
            if (data.Count() < 9)
            {
                message = string.Concat(new[] { yexryt.qobowp(210036), GetProductName(product), yexryt.qobowp(210034), key, yexryt.qobowp(209959) });
                return false;
            }
            if (data[0] != product)
            {
                message = string.Concat(new[] { yexryt.qobowp(207717), GetProductName(product), yexryt.qobowp(207617), key, yexryt.qobowp(207652) });
                return false;
            }

            parts[0] = data[0];
            parts[1] = data[1];
            parts[2] = data[2];
            parts[3] = string.Join(yexryt.qobowp(209985), data.Skip(3).Take(data.Length - 7));
            parts[4] = data[data.Length - 4];
            parts[5] = data[data.Length - 3];
            parts[6] = data[data.Length - 2];
            parts[7] = data[data.Length - 1];
            // The middle span is reversed character by character before parsing, and `parts[3]`
            // then holds the reversed text.
            string payload = string.Join("", parts[3].Reverse());
            parts[3] = payload;

            var parser = new yexnab();
            // This lookup is outside the try below, so a product present in `productSeeds` but
            // missing from `productKeys` throws to the caller.
            parser.wfnwyq = productKeys[product];

            try
            {
                yexnac result = parser.oycsll(payload, null, null);
                // A non-numeric value throws here and falls into the catch, which returns false.
                int number = int.Parse(result.uxnojg);
                string prefix = parts[1];
                string signature = parts[6];
                string typeCode = parts[5];
                // The first character of the type code flags a trial. The rest must decode to at
                // least eight bytes, read as a double count of days added to the base date.
                bool isTrial = typeCode[0] == yexryu.qobowp(1726);
                double days = BitConverter.ToDouble(KeyEncoding.Decode(typeCode.Substring(1)), 0);
                // `DateTime.Parse` uses the current culture, unlike the invariant-culture
                // `ParseExact` calls further down.
                DateTime baseDate = DateTime.Parse(yexryt.qobowp(207649));
                DateTime expiry = baseDate.AddDays(days);

                if (yexnyx.ecnfhh > expiry)
                {
                    string version = assembly.GetName().Version.ToString();
                    DateTime now = yexnyx.ecnfhh;
                    message = string.Concat(new[]
                    {
                        yexryt.qobowp(210036),
                        GetProductName(product),
                        yexryt.qobowp(207674),
                        expiry.ToString(yexryt.qobowp(207596)),
                        yexryt.qobowp(207584),
                        version,
                        yexryt.qobowp(207607),
                        GetProductName(product),
                        yexryt.qobowp(207501),
                        now.ToString(yexryt.qobowp(207596)),
                        yexryt.qobowp(207516),
                        GetPurchaseInfo(product),
                        yexryt.qobowp(207370),
                        GetEditionInfo(product),
                        yexryt.qobowp(207403)
                    });
                    return false;
                }

                string.Concat(new[]
                {
                    productSeeds[product][number % 4].ToString(),
                    yexryt.qobowp(209987),
                    number.ToString(),
                    yexryt.qobowp(209987),
                    prefix,
                    yexryt.qobowp(209987),
                    signature,
                    yexryt.qobowp(209987),
                    typeCode,
                    yexryt.qobowp(209987),
                    expiry.ToString(yexryt.qobowp(207596), CultureInfo.InvariantCulture)
                });

                // Segment 1 must end with the decimal text of the parsed number. For example,
                // number 42 requires segment 1 to end in "42".
                if (!parts[1].EndsWith(number.ToString()))
                {
                    return false;
                }

                // The date carried in the last segment must lie within the tolerance of the
                // computed expiry, in either direction.
                TimeSpan difference = DateTime.ParseExact(
                    string.Join(yexryt.qobowp(209987), parts[7].Split((char)yexryu.qobowp(44)).Reverse().Take(3).Reverse().ToArray()),
                    yexryt.qobowp(207596),
                    CultureInfo.InvariantCulture) - expiry;
                if (Math.Abs(difference.TotalDays) > yexryu.abkd(7))
                {
                    return false;
                }

                // Trial keys must also carry a parsed date near the expiry and a marker text in
                // the last segment.
                if (isTrial)
                {
                    if (!result.uxnojj.HasValue)
                    {
                        return false;
                    }
                    difference = (result.uxnojj - expiry).Value;
                    if (Math.Abs(difference.TotalDays) > yexryu.abkd(7))
                    {
                        return false;
                    }
                    if (!parts[7].Contains(yexryt.qobowp(207311)))
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // `parts[7]` was filled before the try, so the date can still be rebuilt here.
                // Only exceptions whose message contains the given text produce a message. Every
                // other failure returns false silently.
                if (ex.Message.Contains(yexryt.qobowp(207301)))
                {
                    string date = string.Join(yexryt.qobowp(209987), parts[7].Split((char)yexryu.qobowp(44)).Reverse().Take(3).Reverse().ToArray());
                    message = string.Concat(new[] { yexryt.qobowp(210036), GetProductName(product), yexryt.qobowp(207325), date, yexryt.qobowp(207331), productNotes[product], yexryt.qobowp(207349) });
                    return false;
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the same key layout as ValidateKey, and also requires the recomputed signature to
        /// equal the one in the parsed payload. Only `yexmuu` is caught, so any other exception
        /// type, such as a failed `int.Parse` or a short decode, propagates to the caller.
        /// </summary>
        internal static bool ValidateSignedKey(string key, string product, Assembly assembly, out string message)
        {
            message = null;
            if (string.IsNullOrWhiteSpace(key))
            {
                return false;
            }
            key = Regex.Replace(key, yexryt.qobowp(207288), "");

            product = product.ToUpperInvariant().Trim().Replace(yexryt.qobowp(207284), yexryt.qobowp(207286));
            if (!key.StartsWith(product))
            {
                return false;
            }
            if (!productSeeds.ContainsKey(product))
            {
                message = yexryt.qobowp(207280) + product;
                return false;
            }
            seeds = productSeeds[product];

            string[] parts = new string[8];
            key = ReplaceFirst(key, yexryt.qobowp(207286), yexryt.qobowp(207284));
            string[] data = key.Split((char)yexryu.qobowp(11));
            if (data.Count() < 9)
            {
                message = string.Concat(new[] { yexryt.qobowp(207211), GetProductName(product), yexryt.qobowp(207201), key, yexryt.qobowp(207130) });
                return false;
            }
            if (data[0] != product)
            {
                message = string.Concat(new[] { yexryt.qobowp(206936), GetProductName(product), yexryt.qobowp(206964), GetProductName(product), yexryt.qobowp(206960), key, yexryt.qobowp(206868) });
                return false;
            }

            parts[0] = data[0];
            parts[1] = data[1];
            parts[2] = data[2];
            parts[3] = string.Join(yexryt.qobowp(207284), data.Skip(3).Take(data.Length - 7));
            parts[4] = data[data.Length - 4];
            parts[5] = data[data.Length - 3];
            parts[6] = data[data.Length - 2];
            parts[7] = data[data.Length - 1];
            string payload = string.Join("", parts[3].Reverse());
            parts[3] = payload;

            var parser = new yexnab();
            parser.wfnwyq = productKeys[product];

            try
            {
                yexnac result = parser.oycsll(payload, null, null);
                int number = int.Parse(result.uxnojg);
                string expectedSignature = result.uxnojh;
                string prefix = parts[1];
                string signature = parts[6];
                string typeCode = parts[5];
                bool isTrial = typeCode[0] == yexryu.qobowp(1726);
                double days = BitConverter.ToDouble(KeyEncoding.Decode(typeCode.Substring(1)), 0);
                DateTime baseDate = DateTime.Parse(yexryt.qobowp(206865));
                DateTime expiry = baseDate.AddDays(days);

                if (yexnyx.ecnfhh > expiry)
                {
                    string version = assembly.GetName().Version.ToString();
                    DateTime now = yexnyx.ecnfhh;
                    // The format string must hold placeholders for all seven arguments. `now` is
                    // passed unformatted, so it follows that string's specifier or the current
                    // culture.
                    message = string.Format(yexryt.qobowp(206890), new object[]
                    {
                        GetProductName(product),
                        expiry.ToString(yexryt.qobowp(208694)),
                        version,
                        GetProductName(product),
                        now,
                        GetPurchaseInfo(product),
                        GetEditionInfo(product)
                    });
                    return false;
                }

                // `number % 4` picks a seed, so each seed array needs at least four entries. A
                // negative number gives a negative remainder, which indexes out of range.
                string signedText = string.Concat(new[]
                {
                    productSeeds[product][number % 4].ToString(),
                    yexryt.qobowp(207286),
                    number.ToString(),
                    yexryt.qobowp(207286),
                    prefix,
                    yexryt.qobowp(207286),
                    signature,
                    yexryt.qobowp(207286),
                    typeCode,
                    yexryt.qobowp(207286),
                    expiry.ToString(yexryt.qobowp(208694), CultureInfo.InvariantCulture)
                });
                // The order matters: the text is first hashed from the end, and that result is
                // then hashed with the offset. Swapping the two gives a different value.
                if (HashWithOffset(HashReversed(signedText)) != expectedSignature)
                {
                    return false;
                }

                TimeSpan difference = DateTime.ParseExact(
                    string.Join(yexryt.qobowp(207286), parts[7].Split((char)yexryu.qobowp(44)).Reverse().Take(3).Reverse().ToArray()),
                    yexryt.qobowp(208694),
                    CultureInfo.InvariantCulture) - expiry;
                if (Math.Abs(difference.TotalDays) > yexryu.abkd(7))
                {
                    return false;
                }

                if (isTrial)
                {
                    if (!result.uxnojj.HasValue)
                    {
                        return false;
                    }
                    difference = (result.uxnojj - expiry).Value;
                    if (Math.Abs(difference.TotalDays) > yexryu.abkd(7))
                    {
                        return false;
                    }
                    if (!parts[7].Contains(yexryt.qobowp(208586)))
                    {
                        return false;
                    }
                }
            }
            catch (yexmuu ex)
            {
                if (ex.Message.Contains(yexryt.qobowp(208576)))
                {
                    string date = string.Join(yexryt.qobowp(207286), parts[7].Split((char)yexryu.qobowp(44)).Reverse().Take(3).Reverse().ToArray());
                    message = string.Concat(new[] { yexryt.qobowp(207211), GetProductName(product), yexryt.qobowp(208600), date, yexryt.qobowp(208638), productNotes[product], yexryt.qobowp(208624) });
                    return false;
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the product lookup sits inside the try. A null key or an unknown product returns
        /// false, but decode and parse failures further down throw to the caller.
        /// </summary>
        internal static bool VerifyKey(string key)
        {
            string product = "";
            try
            {
                product = key.Split((char)yexryu.qobowp(44))[0];
                seeds = productSeeds[product];
            }
            catch
            {
                return false;
            }

            string[] parts = new string[8];
            string[] data = ReplaceFirst(key, yexryt.qobowp(208567), yexryt.qobowp(208561)).Split((char)yexryu.qobowp(11));
            if (data.Count() < 9)
            {
                return false;
            }

            parts[0] = data[0];
            parts[1] = data[1];
            parts[2] = data[2];
            parts[3] = string.Join(yexryt.qobowp(208561), data.Skip(3).Take(data.Length - 7));
            parts[4] = data[data.Length - 4];
            parts[5] = data[data.Length - 3];
            parts[6] = data[data.Length - 2];
            parts[7] = data[data.Length - 1];

            string typeCode = parts[5];
            double days = BitConverter.ToDouble(KeyEncoding.Decode(typeCode.Substring(1)), 0);
            DateTime baseDate = DateTime.Parse(yexryt.qobowp(208563));
            DateTime expiry = baseDate.AddDays(days);
            if (yexnyx.ecnfhh > expiry)
            {
                return false;
            }

            // If the pattern finds no match, `Value` is empty and `int.Parse` throws.
            int number = int.Parse(Regex.Match(parts[1].Split((char)yexryu.qobowp(44)).Last(), yexryt.qobowp(208452)).Value);
            // The first seven parts are joined and hashed, and the result must equal the first
            // sub-field of the last segment. That sub-field is then removed, so the signature
            // below covers only the remaining text.
            string checksum = HashWithSeedDifference(string.Join(yexryt.qobowp(208561), parts.Take(7)));
            if (checksum != parts[7].Split((char)yexryu.qobowp(44))[0])
            {
                return false;
            }
            parts[7] = string.Join(yexryt.qobowp(208567), parts[7].Split((char)yexryu.qobowp(44)).Skip(1).ToArray());

            // The signature segment is replaced with a fixed value before hashing, because a
            // signature cannot cover itself.
            string signature = parts[4];
            parts[4] = yexryt.qobowp(208567);
            if (signature != HashReversed(string.Join(yexryt.qobowp(208561), parts) + HashSeededNumber(number.ToString(yexryt.qobowp(208448)))))
            {
                return false;
            }

            string prefix = parts[1];
            string code = parts[6];
            parts[2] = HashReversed(string.Concat(new[]
            {
                productSeeds[product][number % 4].ToString(),
                yexryt.qobowp(208567),
                number.ToString(),
                yexryt.qobowp(208567),
                prefix,
                yexryt.qobowp(208567),
                code,
                yexryt.qobowp(208567),
                typeCode,
                yexryt.qobowp(208567),
                expiry.ToString(yexryt.qobowp(208450))
            }));
            return true;
        }

        /// <summary>
        /// Parses and checks the key like VerifyKey, but returns true only when the recomputed
        /// value differs from segment 2, and false when it matches.
        /// </summary>
        internal static bool CheckKeyRevision(string key)
        {
            string product = "";
            try
            {
                product = key.Split((char)yexryu.qobowp(44))[0];
                seeds = productSeeds[product];
            }
            catch
            {
                return false;
            }

            string[] parts = new string[8];
            string[] data = ReplaceFirst(key, yexryt.qobowp(208470), yexryt.qobowp(208464)).Split((char)yexryu.qobowp(11));
            if (data.Count() < 9)
            {
                return false;
            }

            parts[0] = data[0];
            parts[1] = data[1];
            parts[2] = data[2];
            parts[3] = string.Join(yexryt.qobowp(208464), data.Skip(3).Take(data.Length - 7));
            parts[4] = data[data.Length - 4];
            parts[5] = data[data.Length - 3];
            parts[6] = data[data.Length - 2];
            parts[7] = data[data.Length - 1];

            string typeCode = parts[5];
            double days = BitConverter.ToDouble(KeyEncoding.Decode(typeCode.Substring(1)), 0);
            DateTime baseDate = DateTime.Parse(yexryt.qobowp(208466));
            DateTime expiry = baseDate.AddDays(days);
            if (yexnyx.ecnfhh > expiry)
            {
                return false;
            }

            int number = int.Parse(Regex.Match(parts[1].Split((char)yexryu.qobowp(44)).Last(), yexryt.qobowp(208487)).Value);
            string checksum = HashWithSeedDifference(string.Join(yexryt.qobowp(208464), parts.Take(7)));
            if (checksum != parts[7].Split((char)yexryu.qobowp(44))[0])
            {
                return false;
            }
            parts[7] = string.Join(yexryt.qobowp(208470), parts[7].Split((char)yexryu.qobowp(44)).Skip(1).ToArray());

            string prefix = parts[1];
            string code = parts[6];
            string original = parts[2];
            parts[2] = HashReversed(string.Concat(new[]
            {
                productSeeds[product][number % 4].ToString(),
                yexryt.qobowp(208470),
                number.ToString(),
                yexryt.qobowp(208470),
                prefix,
                yexryt.qobowp(208470),
                code,
                yexryt.qobowp(208470),
                typeCode,
                yexryt.qobowp(208470),
                expiry.ToString(yexryt.qobowp(208483))
            }));
            if (parts[2] == original)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// All hash helpers run a multiply-add over UTF-16 code units in `ulong` arithmetic, which
        /// wraps on overflow. `Substring` throws if the encoded text plus suffix is shorter than
        /// the requested length.
        /// </summary>
        private static string HashWithSeed(string text)
        {
            ulong hash = (ulong)yexryu.abkb(27);
            for (int i = 0; i < text.Length; i++)
            {
                hash = hash + text[i];
                hash *= (ulong)yexryu.abkb(28);
            }
            return string.Concat(KeyEncoding.Encode(BitConverter.GetBytes(hash ^ (ulong)seeds[1]), false), yexryt.qobowp(208497)).Substring(0, 6);
        }

        /// <summary>
        /// Characters are consumed from last to first, so the result differs from a forward pass
        /// over the same text.
        /// </summary>
        private static string HashReversed(string text)
        {
            ulong hash = (ulong)yexryu.abkb(29);
            for (int i = 0; i < text.Length; i++)
            {
                hash = hash + text[text.Length - 1 - i];
                hash *= (ulong)yexryu.abkb(30);
            }
            return string.Concat(KeyEncoding.Encode(BitConverter.GetBytes(hash), false), yexryt.qobowp(208398)).Substring(0, 6);
        }

        private static string HashToNumber(string text)
        {
            ulong hash = (ulong)yexryu.abkb(31);
            for (int i = 0; i < text.Length; i++)
            {
                hash = hash + text[i];
                hash *= (ulong)yexryu.abkb(32);
            }
            return (hash.ToString(yexryt.qobowp(208390)) + yexryt.qobowp(208384)).Substring(0, 10);
        }

        /// <summary>
        /// The starting value depends on `seeds[3]`, so the result changes with the product's seed
        /// array.
        /// </summary>
        private static string HashSeededNumber(string text)
        {
            long start = yexryu.abkb(33) + seeds[3];
            ulong hash = (ulong)start;
            for (int i = 0; i < text.Length; i++)
            {
                hash = hash + text[i];
                hash *= (ulong)yexryu.abkb(34);
            }
            return (hash.ToString(yexryt.qobowp(208405)) + yexryt.qobowp(208407)).Substring(0, 8);
        }

        private static string HashWithOffset(string text)
        {
            ulong hash = (ulong)yexryu.abkb(35);
            for (int i = 0; i < text.Length; i++)
            {
                // The seed is added before each character, so the seed affects every step and not
                // just the starting value.
                hash += (ulong)seeds[0];
                hash += text[i];
                hash *= (ulong)yexryu.abkb(36);
            }
            return string.Concat(KeyEncoding.Encode(BitConverter.GetBytes(hash), false), yexryt.qobowp(208430)).Substring(0, 6);
        }

        private static string HashWithSeedDifference(string text)
        {
            // The sum is computed as `long`. A negative result wraps to a large unsigned value
            // when cast.
            long start = yexryu.abkb(33) + seeds[3] - seeds[0];
            ulong hash = (ulong)start;
            for (int i = 0; i < text.Length; i++)
            {
                hash = hash + text[i];
                hash *= (ulong)yexryu.abkb(37);
            }
            return string.Concat(KeyEncoding.Encode(BitConverter.GetBytes(hash), false), yexryt.qobowp(208422)).Substring(0, 6);
        }

        private static int HashToInt(string text)
        {
            ulong hash = (ulong)yexryu.abkb(38);
            int i = 0;
            while (i < text.Length)
            {
                // Whenever the index is a multiple of `seeds[1]`, one extra position is skipped,
                // starting with index 0. `seeds[1]` must be nonzero, or the modulo throws.
                if (i % seeds[1] == 0)
                {
                    i++;
                }
                hash += text[text.Length - 1 - i];
                hash *= (ulong)yexryu.abkb(39);
                i++;
            }
            return Math.Abs((int)hash);
        }

        /// <summary>
        /// Replaces the first occurrence of a substring
        /// </summary>
        private static string ReplaceFirst(string text, string search, string replacement)
        {
            // An empty search string matches at index 0, so the replacement is inserted at the
            // start of the text.
            int index = text.IndexOf(search);
            if (index < 0)
            {
                return text;
            }

            return text.Substring(0, index) + replacement + text.Substring(index + search.Length);
        }

        /// <summary>
        /// Empty entries are kept, so adjacent separators produce empty strings. A null key throws.
        /// </summary>
        internal static string[] SplitKey(string key, char separator = '-')
        {
            string str = key;
            char[] separators = new char[1];
            separators[0] = separator;
            return str.Split(separators);
        }

        /// <summary>
        /// Each character carries `bitsPerChar` bits. `mask` must have exactly those low bits set,
        /// and `lookup` must map every alphabet character to its index.
        /// </summary>
        internal static class KeyEncoding
        {
            private static readonly char[] alphabet;
            private static readonly int mask;
            private static readonly int bitsPerChar;
            private static Dictionary<char, int> lookup;
            private const string Separator = "-";

            private static int BitLength(int value)
            {
                if (value == 0)
                {
                    return yexryu.qobowp(31);
                }

                int bits = yexryu.qobowp(474);
                int shifted = value << yexryu.qobowp(35);
                if (shifted != 0)
                {
                    bits -= yexryu.qobowp(35);
                    value = shifted;
                }
                shifted = value << 8;
                if (shifted != 0)
                {
                    bits -= 8;
                    value = shifted;
                }
                shifted = value << 4;
                if (shifted != 0)
                {
                    bits -= 4;
                    value = shifted;
                }
                shifted = value << 2;
                if (shifted != 0)
                {
                    bits -= 2;
                    value = shifted;
                }

                return bits - (int)((uint)(value << 1) >> yexryu.qobowp(474));
            }

            /// <summary>
            /// Converts an encoded string to bytes
            /// </summary>
            internal static byte[] Decode(string text)
            {
                // The text is upper-cased before lookup, so `lookup` needs upper-case keys.
                text = text.Trim().Replace(yexryt.qobowp(205586), "");
                text = Regex.Replace(text, yexryt.qobowp(205612), "");
                text = text.ToUpper();

                if (text.Length == 0)
                {
                    return new byte[0];
                }

                // The output length is rounded down, so trailing bits that do not fill a byte are
                // dropped. For example, 12 characters at 6 bits give 72 bits, which is 9 bytes.
                byte[] result = new byte[text.Length * bitsPerChar / 8];
                int buffer = 0;
                int index = 0;
                int bitsLeft = 0;
                char[] chars = text.ToCharArray();

                for (int pos = 0; pos < chars.Length; pos++)
                {
                    char c = chars[pos];
                    if (!lookup.ContainsKey(c))
                    {
                        // DecodingException is private, so callers outside this class can catch it
                        // only as `Exception`.
                        throw new DecodingException(yexryt.qobowp(205610) + c.ToString());
                    }

                    // `buffer` is an `int`, so older high bits shift out. Only the low eight bits
                    // after the shift reach each output byte.
                    buffer = buffer << (bitsPerChar & yexryu.qobowp(474));
                    buffer |= lookup[c] & mask;
                    bitsLeft += bitsPerChar;

                    if (bitsLeft >= 8)
                    {
                        result[index++] = (byte)(buffer >> (bitsLeft - 8 & yexryu.qobowp(474)));
                        bitsLeft -= 8;
                    }
                }

                return result;
            }

            /// <summary>
            /// Converts bytes to an encoded string
            /// </summary>
            internal static string Encode(byte[] data, bool pad = false)
            {
                if (data.Length == 0)
                {
                    return "";
                }
                if (data.Length >= yexryu.qobowp(2077))
                {
                    throw new ArgumentOutOfRangeException(yexryt.qobowp(205622));
                }

                // The capacity is the bit count divided by `bitsPerChar`, rounded up. For example,
                // 8 bytes at 5 bits per character gives 13 characters.
                var builder = new StringBuilder((data.Length * 8 + bitsPerChar - 1) / bitsPerChar);

                int buffer = data[0];
                int next = 1;
                int bitsLeft = 8;

                while (bitsLeft > 0 || next < data.Length)
                {
                    if (bitsLeft < bitsPerChar)
                    {
                        if (next < data.Length)
                        {
                            buffer = buffer << 8;
                            buffer = buffer | data[next++] & yexryu.qobowp(479);
                            bitsLeft += 8;
                        }
                        else
                        {
                            // The last partial group is padded with zero bits on the right, so the
                            // leftover high bits still produce one final character.
                            int padBits = bitsPerChar - bitsLeft;
                            buffer = buffer << (padBits & yexryu.qobowp(474));
                            bitsLeft += padBits;
                        }
                    }

                    int index = mask & buffer >> (bitsLeft - bitsPerChar & yexryu.qobowp(474));
                    bitsLeft -= bitsPerChar;
                    builder.Append(alphabet[index]);
                }

                if (pad)
                {
                    // Pads to a multiple of eight characters. For example, 13 characters get 3 pad
                    // characters. When `padding` is 8 the length is already aligned and nothing is
                    // appended.
                    int padding = 8 - builder.Length % 8;
                    if (padding > 0)
                    {
                        builder.Append(new string((char)yexryu.qobowp(298), padding == 8 ? 0 : padding));
                    }
                }

                return builder.ToString();
            }

            private class DecodingException : Exception
            {
                internal DecodingException(string message) : base(message)
                {
                }
            }
        }
    }
}
