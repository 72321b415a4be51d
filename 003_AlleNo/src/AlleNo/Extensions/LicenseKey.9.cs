/*
 * Parses a license key string into positional fields and answers questions about its type,
 * edition, features and expiry date. The constructor normalizes the key, checks it against a
 * product prefix and a minimum field count, and splits it on '<'. It then reads the first three
 * fields and the last four fields by position, and joins and reverses everything between them into
 * Body. Type and edition fields are compared against six strings that the static constructor sets
 * once, and the instance flags and feature properties combine those comparisons. Static helpers
 * repeat the normalize, split and count steps on a raw key without building an instance, returning
 * false, 0 or null where the constructor would throw.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal class LicenseKey
    {
        /// <summary>
        /// The edition codes are matched as whole values through ncuqaw against the second-to-last
        /// field, while the type prefixes below are matched with StartsWith against the
        /// third-to-last field; all six are assigned in the static constructor.
        /// </summary>
        private static readonly string EditionCodeA;
        private static readonly string EditionCodeB;
        private static readonly string EditionCodeC;
        public static readonly string TypePrefixA;
        public static readonly string TypePrefixB;
        public static readonly string TypePrefixC;
        /// <summary>
        /// Holds the key exactly as passed in, before normalization, so it can differ from the text
        /// the other fields were split from.
        /// </summary>
        private readonly string rawKey;
        private readonly imdkez product;
        private readonly string productName;
        private readonly string firstField;
        private readonly string secondField;
        private readonly string body;
        private readonly string trailerField;
        private readonly string licenseType;
        private readonly string editionCode;
        private readonly string expiryText;
        private readonly DateTime expiryDate;
        public string RawKey
        {
            get
            {
                return rawKey;
            }
        }
        public imdkez Product
        {
            get
            {
                return product;
            }
        }
        public string ProductName
        {
            get
            {
                return productName;
            }
        }
        public string FirstField
        {
            get
            {
                return firstField;
            }
        }
        public string SecondField
        {
            get
            {
                return secondField;
            }
        }
        public string Body
        {
            get
            {
                return body;
            }
        }
        public string TrailerField
        {
            get
            {
                return trailerField;
            }
        }
        public string LicenseType
        {
            get
            {
                return licenseType;
            }
        }
        public string EditionCode
        {
            get
            {
                return editionCode;
            }
        }
        public string ExpiryText
        {
            get
            {
                return expiryText;
            }
        }
        public DateTime ExpiryDate
        {
            get
            {
                return expiryDate;
            }
        }
        /// <summary>
        /// Prefix tests are case-insensitive under the current culture, so a type field that merely
        /// begins with the prefix also counts.
        /// </summary>
        public bool IsTypeC
        {
            get
            {
                return LicenseType.StartsWith(TypePrefixC, StringComparison.CurrentCultureIgnoreCase);
            }
        }
        public bool IsTypeA
        {
            get
            {
                return LicenseType.StartsWith(TypePrefixA, StringComparison.CurrentCultureIgnoreCase);
            }
        }
        public bool IsTypeB
        {
            get
            {
                return LicenseType.StartsWith(TypePrefixB, StringComparison.CurrentCultureIgnoreCase);
            }
        }
        public bool IsEditionA
        {
            get
            {
                return imdkdw.ncuqaw(EditionCode, EditionCodeA, StringComparison.CurrentCultureIgnoreCase);
            }
        }
        public bool IsEditionB
        {
            get
            {
                return imdkdw.ncuqaw(EditionCode, EditionCodeB, StringComparison.CurrentCultureIgnoreCase);
            }
        }
        public bool IsEditionC
        {
            get
            {
                return imdkdw.ncuqaw(EditionCode, EditionCodeC, StringComparison.CurrentCultureIgnoreCase);
            }
        }
        /// <summary>
        /// Only type A keys report a number; other types give 0, and a type A key whose edition has
        /// no match for the ExtractNumber pattern gives -1.
        /// </summary>
        public int EditionNumber
        {
            get
            {
                if (IsTypeA)
                {
                    return ExtractNumber(EditionCode);
                }
                return 0;
            }
        }
        /// <summary>
        /// True for type C and type A keys; for any other type, true unless the edition is A, so a
        /// type B key with edition A gives false.
        /// </summary>
        public bool HasFeatureA
        {
            get
            {
                if (!IsTypeC)
                {
                    if (!IsTypeA)
                    {
                        return !IsEditionA;
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// True for type C and type A keys; for other types, false when the edition is A or B and
        /// true otherwise.
        /// </summary>
        public bool HasFeatureB
        {
            get
            {
                if (!IsTypeC)
                {
                    if (!IsTypeA)
                    {
                        if (!IsEditionA)
                        {
                            return !IsEditionB;
                        }
                        return false;
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// Edition A wins over type: an edition A key is true even when it is type C or A; without
        /// edition A, it is true only when the type is neither C nor A.
        /// </summary>
        public bool HasFeatureC
        {
            get
            {
                if (!IsEditionA)
                {
                    if (!IsTypeC)
                    {
                        return !IsTypeA;
                    }
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Unlike HasFeatureB, type C and type A keys give false here, so this is true only for
        /// keys of other types whose edition is neither A nor B.
        /// </summary>
        public bool HasFeatureD
        {
            get
            {
                if (!IsTypeC)
                {
                    if (!IsTypeA)
                    {
                        if (!IsEditionA)
                        {
                            return !IsEditionB;
                        }
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// A null or empty key is logged and thrown before any field is assigned.
        /// </summary>
        public LicenseKey(string key, imdkez product)
        {
            if (string.IsNullOrEmpty(key))
            {
                string message = imdkgv.cmwfsd(9958);
                IronSoftware.Logger.Log(message, (ConsoleColor)imdkgw.cmwfsg(4));
                throw new LicensingException(message);
            }
            // NormalizeForProduct throws on a prefix mismatch or too few fields, which is what
            // lets the fixed index reads below assume enough parts.
            string normalized = NormalizeForProduct(key, product);
            string[] parts = normalized.Split('<');
            rawKey = key;
            this.product = product;
            productName = parts[0];
            firstField = parts[1];
            secondField = parts[2];
            // Skipping three fields and taking Length - 7 keeps indices 3 through Length - 5; with
            // 10 parts that is indices 3, 4 and 5, joined by a separator and then reversed
            // character by character.
            body = new string(Enumerable.ToArray(Enumerable.Reverse(string.Join(imdkgv.cmwfsd(9883), Enumerable.Take(Enumerable.Skip(parts, 3), parts.Length - 7)))));
            trailerField = parts[parts.Length - 4];
            licenseType = parts[parts.Length - 3];
            editionCode = parts[parts.Length - 2];
            expiryText = parts[parts.Length - 1];
            // A malformed expiry field makes ParseDate throw LicensingException, so construction
            // fails rather than leaving a default date.
            expiryDate = ParseDate(ExpiryText);
        }
        /// <summary>
        /// Any exception from the constructor, not only LicensingException, is logged with its
        /// message and turned into null, so callers must check for null.
        /// </summary>
        public static LicenseKey TryParse(string key, imdkez product)
        {
            try
            {
                return new LicenseKey(key, product);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(string.Concat(imdkgv.cmwfsd(9774), ex.Message, imdkgv.cmwfsd(10220)), (ConsoleColor)imdkgw.cmwfsg(4));
            }
            return null;
        }
        /// <summary>
        /// Uses only Normalize, not the product prefix check, and returns false for empty or
        /// too-short keys instead of throwing.
        /// </summary>
        public static bool IsTypeAKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }
            key = Normalize(key);
            string[] parts = key.Split('<');
            if (parts.Length < imdkgw.cmwfsg(40))
            {
                return false;
            }
            string type = parts[parts.Length - 3];
            return type.StartsWith(TypePrefixA, StringComparison.CurrentCultureIgnoreCase);
        }
        public static bool IsEditionAKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }
            key = Normalize(key);
            string[] parts = key.Split('<');
            if (parts.Length < imdkgw.cmwfsg(40))
            {
                return false;
            }
            string edition = parts[parts.Length - 2];
            return imdkdw.ncuqaw(edition, EditionCodeA, StringComparison.CurrentCultureIgnoreCase);
        }
        /// <summary>
        /// True only when the edition matches none of the three codes and the type starts with
        /// neither prefix A nor prefix C; a type B key is not excluded by its type.
        /// </summary>
        public static bool IsUnclassifiedKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }
            key = Normalize(key);
            string[] parts = key.Split('<');
            if (parts.Length < imdkgw.cmwfsg(40))
            {
                return false;
            }
            string type = parts[parts.Length - 3];
            string edition = parts[parts.Length - 2];
            return !imdkdw.ncuqaw(edition, EditionCodeA, StringComparison.CurrentCultureIgnoreCase)
                && !imdkdw.ncuqaw(edition, EditionCodeB, StringComparison.CurrentCultureIgnoreCase)
                && !imdkdw.ncuqaw(edition, EditionCodeC, StringComparison.CurrentCultureIgnoreCase)
                && !type.StartsWith(TypePrefixA, StringComparison.CurrentCultureIgnoreCase)
                && !type.StartsWith(TypePrefixC, StringComparison.CurrentCultureIgnoreCase);
        }
        /// <summary>
        /// Type prefixes are tested in the order C, A, B, so a type field matching more than one
        /// prefix takes the first branch. For example, a type B key with edition B returns string
        /// 9996. Null is returned for empty or too-short keys and for types matching no prefix.
        /// </summary>
        public static string DescribeEdition(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            key = Normalize(key);
            string[] parts = key.Split('<');
            if (parts.Length < imdkgw.cmwfsg(40))
            {
                return null;
            }
            string type = parts[parts.Length - 3];
            string edition = parts[parts.Length - 2];
            if (type.StartsWith(TypePrefixC, StringComparison.CurrentCultureIgnoreCase))
            {
                if (!imdkdw.ncuqaw(edition, EditionCodeC, StringComparison.CurrentCultureIgnoreCase))
                {
                    return imdkgv.cmwfsd(10118);
                }
                return imdkgv.cmwfsd(10120);
            }
            if (type.StartsWith(TypePrefixA, StringComparison.CurrentCultureIgnoreCase))
            {
                return imdkgv.cmwfsd(10096);
            }
            if (type.StartsWith(TypePrefixB, StringComparison.CurrentCultureIgnoreCase))
            {
                if (imdkdw.ncuqaw(edition, EditionCodeA, StringComparison.CurrentCultureIgnoreCase))
                {
                    return imdkgv.cmwfsd(10033);
                }
                if (imdkdw.ncuqaw(edition, EditionCodeB, StringComparison.CurrentCultureIgnoreCase))
                {
                    return imdkgv.cmwfsd(9996);
                }
                return imdkgv.cmwfsd(9467);
            }
            return null;
        }
        public static bool IsEditionCKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }
            key = Normalize(key);
            string[] parts = key.Split('<');
            if (parts.Length < imdkgw.cmwfsg(40))
            {
                return false;
            }
            string edition = parts[parts.Length - 2];
            return imdkdw.ncuqaw(edition, EditionCodeC, StringComparison.CurrentCultureIgnoreCase);
        }
        /// <summary>
        /// Unlike EditionNumber, this does not require a type A key; it returns 0 for empty or
        /// short keys and -1 when the edition has no match for the pattern.
        /// </summary>
        public static int GetEditionNumber(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return 0;
            }
            key = Normalize(key);
            string[] parts = key.Split('<');
            if (parts.Length < imdkgw.cmwfsg(40))
            {
                return 0;
            }
            return ExtractNumber(parts[parts.Length - 2]);
        }
        /// <summary>
        /// Empty or too-short keys give null, but a key with a malformed date field still throws
        /// LicensingException from ParseDate.
        /// </summary>
        public static DateTime? GetExpiryDate(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            key = Normalize(key);
            string[] parts = key.Split('<');
            if (parts.Length < imdkgw.cmwfsg(40))
            {
                return null;
            }
            return new DateTime?(ParseDate(parts[parts.Length - 1]));
        }
        /// <summary>
        /// Parses the regex's first capture group with the invariant culture; no match gives -1,
        /// which callers receive as is.
        /// </summary>
        private static int ExtractNumber(string text)
        {
            string pattern = imdkgv.cmwfsd(9363);
            Match m = Regex.Match(text, pattern, (RegexOptions)imdkgw.cmwfsg(1057));
            if (!m.Success)
            {
                return -1;
            }
            return int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// The expected prefix comes from the product's viqwwv text, uppercased, trimmed and with
        /// one substring replaced, or from the key's own first field when product is null. A key
        /// starting with string 9315 is also accepted.
        /// </summary>
        private string NormalizeForProduct(string key, imdkez product)
        {
            string originalKey = key;
            key = Normalize(key);
            string prefix;
            if (product != null)
            {
                prefix = product.viqwwv.ToUpperInvariant().Trim().Replace(imdkgv.cmwfsd(9334), imdkgv.cmwfsd(9337));
            }
            else
            {
                prefix = key.Split('<').First().ToUpperInvariant()
                    .Trim();
            }
            if (!key.StartsWith(prefix, StringComparison.CurrentCultureIgnoreCase) && !key.StartsWith(imdkgv.cmwfsd(9315), StringComparison.CurrentCultureIgnoreCase))
            {
                string message = imdkgv.cmwfsd(9321);
                IronSoftware.Logger.Log(message, (ConsoleColor)imdkgw.cmwfsg(4));
                throw new LicensingException(message);
            }
            // The field count is checked only after the prefix test, and its message includes the
            // product text and the original, unnormalized key.
            if (key.Split('<').Count() < imdkgw.cmwfsg(40))
            {
                IronSoftware.Logger.Log(imdkgv.cmwfsd(9265), (ConsoleColor)imdkgw.cmwfsg(4));
                throw new LicensingException(string.Concat(imdkgv.cmwfsd(9241), (product != null) ? product.viqwwv : null, imdkgv.cmwfsd(9625), originalKey, imdkgv.cmwfsd(9574)));
            }
            return key;
        }
        /// <summary>
        /// Removes every match of one pattern, then applies a single replacement through ncuqat;
        /// every static helper and the constructor pass keys through this before splitting.
        /// </summary>
        private static string Normalize(string key)
        {
            string text = Regex.Replace(key, imdkgv.cmwfsd(8847), "");
            text = imdkdw.ncuqat(text, imdkgv.cmwfsd(8819), imdkgv.cmwfsd(8817));
            return text;
        }
        /// <summary>
        /// Keeps only the last three '='-separated pieces in their original order, so "a=b=c=d"
        /// yields b, c and d joined by the separator; with fewer than three pieces, all of them are
        /// kept.
        /// </summary>
        private static string ExtractDateText(string text)
        {
            string separator = imdkgv.cmwfsd(8823);
            return string.Join(separator, Enumerable.Take(Enumerable.Reverse(text.Split('=')), 3).Reverse().ToArray());
        }
        /// <summary>
        /// Uses an exact format with the invariant culture; any failure, including one inside
        /// ExtractDateText, is logged and rethrown as LicensingException that carries the original
        /// text.
        /// </summary>
        private static DateTime ParseDate(string text)
        {
            DateTime result;
            try
            {
                string s = ExtractDateText(text);
                DateTime dateTime = DateTime.ParseExact(s, imdkgv.cmwfsd(8821), CultureInfo.InvariantCulture);
                result = dateTime;
            }
            catch (Exception ex)
            {
                string message = string.Concat(imdkgv.cmwfsd(8801), ex.Message, imdkgv.cmwfsd(8787), text, imdkgv.cmwfsd(8762));
                IronSoftware.Logger.Log(message, (ConsoleColor)imdkgw.cmwfsg(4));
                throw new LicensingException(message);
            }
            return result;
        }
        /// <summary>
        /// Runs before any static member is first used, so the six codes are set before any helper
        /// or instance property reads them.
        /// </summary>
        static LicenseKey()
        {
            EditionCodeA = imdkgv.cmwfsd(8767);
            EditionCodeB = imdkgv.cmwfsd(8740);
            EditionCodeC = imdkgv.cmwfsd(8726);
            TypePrefixA = imdkgv.cmwfsd(8706);
            TypePrefixB = imdkgv.cmwfsd(8734);
            TypePrefixC = imdkgv.cmwfsd(8732);
        }
    }
}
