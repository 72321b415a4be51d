/*
 * Turns a license key string into a LicenseKey object and answers questions about it: tier, flag
 * tokens, quantity, expiry, a display name and validity. Keys come in two shapes, picked by
 * vnhvar.qihtjq. A format of 1 is handed to vnhvau for parsing, and validation and hashing are
 * delegated to it. Any other format is normalized and split into separator-delimited parts read by
 * position from both ends. Most static helpers repeat one pattern on a raw string: try the
 * structured parse first, and only if the key is not in that format fall back to the split parts.
 */
using IronSoftware;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    internal class LicenseKey
    {
        private static readonly string FlagA;

        private static readonly string FlagB;

        private static readonly string FlagC;

        private static readonly string FlagD;

        private static readonly string FlagE;

        public const int ReservedValue = 12;

        public static readonly string TierBPrefix;

        public static readonly string TierAPrefix;

        public static readonly string TierCPrefix;

        /// <summary>
        /// Set only for format 1 keys and null for legacy keys, so Validate, QuantityOf and
        /// IsExpired use it (or Format) to tell which path built the object.
        /// </summary>
        private readonly vnhvau parsedKey;

        private readonly string rawKey;

        private readonly vnhvaq format;

        private readonly vnhvbw product;

        private readonly string holder;

        private readonly string reference;

        private readonly string extra;

        private readonly string notes;

        private readonly string tag;

        /// <summary>
        /// Holds a prefix string for both formats: legacy keys copy the tier part, and structured
        /// keys get TierAPrefix, TierBPrefix or TierCPrefix from TierPrefixFor. That is why
        /// IsTierA/B/C can test one string for either format.
        /// </summary>
        private readonly string tier;

        /// <summary>
        /// For structured keys this is the raw token list from vnhvau, matched by ContainsToken;
        /// for legacy keys it is a key part, matched by vnhvaf.tcvejd (see HasFlag).
        /// </summary>
        private readonly string flags;

        private readonly string expiryText;

        private readonly DateTime expiryDate;

        public string RawKey
        {
            get
            {
                return rawKey;
            }
        }

        public vnhvaq Format
        {
            get
            {
                return format;
            }
        }

        public vnhvbw Product
        {
            get
            {
                return product;
            }
        }

        public string Holder
        {
            get
            {
                return holder;
            }
        }

        public string Reference
        {
            get
            {
                return reference;
            }
        }

        public string Extra
        {
            get
            {
                return extra;
            }
        }

        public string Notes
        {
            get
            {
                return notes;
            }
        }

        public string Tag
        {
            get
            {
                return tag;
            }
        }

        public string Tier
        {
            get
            {
                return tier;
            }
        }

        public string Flags
        {
            get
            {
                return flags;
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
        /// A tier string that starts with none of the three prefixes makes all three IsTier
        /// properties false.
        /// </summary>
        public bool IsTierC
        {
            get
            {
                return Tier.StartsWith(TierCPrefix, (StringComparison)vnhvdv.yspvfk(6));
            }
        }

        public bool IsTierB
        {
            get
            {
                return Tier.StartsWith(TierBPrefix, (StringComparison)vnhvdv.yspvfk(6));
            }
        }

        public bool IsTierA
        {
            get
            {
                return Tier.StartsWith(TierAPrefix, (StringComparison)vnhvdv.yspvfk(6));
            }
        }

        public bool HasFlagA
        {
            get
            {
                return HasFlag(FlagA);
            }
        }

        /// <summary>
        /// True when either token is present; FlagA is checked first and FlagB only when FlagA is
        /// absent.
        /// </summary>
        public bool HasFlagAOrB
        {
            get
            {
                if (!HasFlag(FlagA))
                {
                    return HasFlag(FlagB);
                }

                return true;
            }
        }

        public bool HasFormatFlag
        {
            get
            {
                return HasFlag(FormatFlag(Format));
            }
        }

        public bool HasFlagD
        {
            get
            {
                return HasFlag(FlagD);
            }
        }

        /// <summary>
        /// Only tier B keys report a quantity; every other tier gives 0 even if the flags contain a
        /// quantity pattern.
        /// </summary>
        public int Quantity
        {
            get
            {
                if (IsTierB)
                {
                    return QuantityOf(parsedKey, Flags);
                }

                return 0;
            }
        }

        public bool LacksFlagsAndTierC
        {
            get
            {
                if (!HasFlagAOrB)
                {
                    return !IsTierC;
                }

                return false;
            }
        }

        public bool LacksFlagsFormatFlagAndTierC
        {
            get
            {
                if (!HasFlagAOrB)
                {
                    if (!HasFormatFlag)
                    {
                        return !IsTierC;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// True for any key carrying FlagA or FlagB. Without them, it is true only when the tier is
        /// neither C nor B.
        /// </summary>
        public bool IsFlaggedOrNotTierBOrC
        {
            get
            {
                if (!HasFlagAOrB)
                {
                    if (!IsTierC)
                    {
                        return !IsTierB;
                    }

                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// True only when the tier is not C, FlagA is absent and the format-specific flag (FlagE
        /// for structured, FlagC for legacy) is absent.
        /// </summary>
        public bool LacksTierCFlagAAndFormatFlag
        {
            get
            {
                if (!IsTierC)
                {
                    if (!HasFlagA)
                    {
                        return !HasFormatFlag;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Null or empty keys are logged and rejected with LicensingException before any parsing.
        /// Parsing or validation failures below also surface as LicensingException, which TryCreate
        /// turns into a null result.
        /// </summary>
        public LicenseKey(string key, vnhvbw product)
        {
            if (string.IsNullOrEmpty(key))
            {
                string message = vnhvdu.yspvfh(19863);
                Logger.Log(message, (ConsoleColor)vnhvdv.yspvfk(4));
                throw new IronSoftware.Exceptions.LicensingException(message);
            }

            rawKey = key;
            this.product = product;
            // The format decides the whole parse path, and it is kept so later members (HasFlag,
            // FormatFlag, IsExpired) can branch the same way.
            format = vnhvar.qihtjq(key);
            if ((int)Format == 1)
            {
                parsedKey = ParseStructuredKey(key, product);
                holder = parsedKey.yrtvmd;
                // Joins two parsed fields with a fixed separator string between them. The extra,
                // notes and tag fields have no structured source and are left empty.
                reference = string.Concat(parsedKey.yrtvme, vnhvdu.yspvfh(19919), parsedKey.yrtvmf);
                extra = string.Empty;
                notes = string.Empty;
                tag = string.Empty;
                // Throws ArgumentOutOfRangeException if the parsed tier kind is not one of the
                // three mapped values.
                tier = TierPrefixFor(parsedKey.yrtvmh);
                flags = parsedKey.yrtvmg;
                expiryText = parsedKey.yrtvml;
                expiryDate = parsedKey.yrtvmi;
                return;
            }

            // Returns the normalized key, not the original, so the split below sees the cleaned
            // text. The part-count check inside it is what keeps the end-relative indexes from
            // running before the start.
            string normalized = ValidateLegacyKey(key, product);
            string[] parts = normalized.Split((char)vnhvdv.yspvfk(15));
            holder = parts[0];
            reference = parts[1];
            extra = parts[vnhvdv.yspvfk(5)];
            // Notes are the parts from index yspvfk(6) on, taking Length minus yspvfk(17) of them,
            // joined and then reversed character by character. For example, a joined text "abc" is
            // stored as "cba".
            notes = new string(string.Join(vnhvdu.yspvfh(19917), parts.Skip(vnhvdv.yspvfk(6)).Take(parts.Length - vnhvdv.yspvfk(17))).Reverse().ToArray());
            // Tag, tier, flags and expiry are read backwards from the end, so keys with a varying
            // number of middle parts still map these four fields to the same positions.
            tag = parts[parts.Length - vnhvdv.yspvfk(7)];
            tier = parts[parts.Length - vnhvdv.yspvfk(6)];
            flags = parts[parts.Length - vnhvdv.yspvfk(5)];
            expiryText = parts[parts.Length - 1];
            // A last part that does not match the exact date format makes ParseExpiry throw, so
            // the constructor fails.
            expiryDate = ParseExpiry(ExpiryText);
        }

        /// <summary>
        /// Any exception from the constructor, not just LicensingException, is logged with its
        /// message and turned into null. Callers must check for null.
        /// </summary>
        public static LicenseKey TryCreate(string key, vnhvbw product)
        {
            try
            {
                return new LicenseKey(key, product);
            }
            catch (Exception exception)
            {
                Logger.Log(string.Concat(vnhvdu.yspvfh(19915), exception.Message, vnhvdu.yspvfh(18953)), (ConsoleColor)vnhvdv.yspvfk(4));
            }

            return null;
        }

        public bool IsValid(vnhvbo edition = null)
        {
            vnhvas result;
            return Validate(out result, edition);
        }

        /// <summary>
        /// result starts as 0 and keeps that value for legacy keys, which always return false here
        /// because they have no parsed form.
        /// </summary>
        internal bool Validate(out vnhvas result, vnhvbo edition = null)
        {
            result = (vnhvas)0;
            if (parsedKey != null)
            {
                vnhvau parsed = parsedKey;
                vnhvbo selected = edition;
                // A missing edition falls back to vnhvbo.eyajrn before delegating to the parsed
                // key's jwjvxd.
                if (edition == null)
                {
                    selected = vnhvbo.eyajrn;
                }

                return parsed.jwjvxd(selected, out result);
            }

            return false;
        }

        /// <summary>
        /// Works only for structured keys; for any other key, or a failed parse, it returns false
        /// with hash set to an empty string.
        /// </summary>
        public static bool TryGetKeyHash(string key, out string hash)
        {
            hash = string.Empty;
            vnhvau parsed;
            if (!TryParseStructured(key, out parsed) || parsed == null)
            {
                return false;
            }

            using (SHA256 sha = SHA256.Create())
            {
                // Hashes the bytes from jwjvwz with SHA-256, converts them through vnhuzv.dhneeo,
                // and keeps only the first yspvfk(25) characters.
                hash = vnhuzv.dhneeo(sha.ComputeHash(parsed.jwjvwz())).Substring(0, vnhvdv.yspvfk(25));
                return true;
            }
        }

        /// <summary>
        /// Static counterpart of IsValid for a raw string. It calls jwjvxc rather than jwjvxd, so
        /// it gives no result code, and legacy keys are always false.
        /// </summary>
        public static bool IsValidKey(string key, vnhvbo edition = null)
        {
            vnhvau parsed;
            if (TryParseStructured(key, out parsed))
            {
                if (parsed != null)
                {
                    vnhvau selectedKey = parsed;
                    vnhvbo selected = edition;
                    if (edition == null)
                    {
                        selected = vnhvbo.eyajrn;
                    }

                    return selectedKey.jwjvxc(selected);
                }
            }

            return false;
        }

        private static vnhvau ParseStructuredKey(string key, vnhvbw product)
        {
            vnhvau parsed;
            if (!vnhvau.jwjvxa(key, out parsed))
            {
                string logMessage = vnhvdu.yspvfh(18951);
                Logger.Log(logMessage, (ConsoleColor)vnhvdv.yspvfk(4));
                string[] details = new string[vnhvdv.yspvfk(8)];
                details[0] = vnhvdu.yspvfh(19071);
                details[1] = product != null ? product.wxipbt : null;
                details[vnhvdv.yspvfk(5)] = vnhvdu.yspvfh(19064);
                details[vnhvdv.yspvfk(6)] = key;
                details[vnhvdv.yspvfk(7)] = vnhvdu.yspvfh(19029);
                throw new IronSoftware.Exceptions.LicensingException(string.Concat(details));
            }

            if (product != null)
            {
                if (!parsed.jwjvxe(product.wxipbt))
                {
                    string message = vnhvdu.yspvfh(19223);
                    Logger.Log(message, (ConsoleColor)vnhvdv.yspvfk(4));
                    throw new IronSoftware.Exceptions.LicensingException(message);
                }
            }

            return parsed;
        }

        /// <summary>
        /// Returns true whenever the format is 1, even if the parse itself fails. In that case
        /// callers see true with a null parsed value, which is why every caller checks parsed for
        /// null.
        /// </summary>
        private static bool TryParseStructured(string key, out vnhvau parsed)
        {
            parsed = null;
            if ((int)vnhvar.qihtjq(key) != 1)
            {
                return false;
            }

            // The return value of jwjvxa is ignored here, so a null parsed value is the only
            // failure signal that reaches callers.
            vnhvau.jwjvxa(key, out parsed);
            return true;
        }

        /// <summary>
        /// Maps the structured tier kind onto the same prefix strings legacy keys carry, so the
        /// string-based tier checks work for both formats.
        /// </summary>
        private static string TierPrefixFor(vnhvat tierKind)
        {
            string prefix;
            switch (tierKind)
            {
                case vnhvat.gkrnbw:
                    prefix = TierAPrefix;
                    break;
                case vnhvat.gkrnbx:
                    prefix = TierBPrefix;
                    break;
                case vnhvat.gkrnby:
                    prefix = TierCPrefix;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(vnhvdu.yspvfh(19330));
            }

            return prefix;
        }

        /// <summary>
        /// Returns false for null or empty input, for a structured key that fails to parse, and for
        /// a legacy key with too few parts, rather than throwing.
        /// </summary>
        public static bool IsTierBKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            vnhvau parsed;
            // A structured key that fails to parse returns false here and is not retried as
            // legacy, because TryParseStructured already reported the format as structured.
            if (TryParseStructured(key, out parsed))
            {
                if (parsed == null)
                {
                    return false;
                }

                return (int)parsed.yrtvmh == 1;
            }

            key = Normalize(key);
            string[] parts = key.Split((char)vnhvdv.yspvfk(15));
            // Same minimum part count that ValidateLegacyKey enforces. The static helpers check it
            // themselves because they skip the constructor.
            if (parts.Length < vnhvdv.yspvfk(53))
            {
                return false;
            }

            string tierPart = parts[parts.Length - vnhvdv.yspvfk(6)];
            return tierPart.StartsWith(TierBPrefix, (StringComparison)vnhvdv.yspvfk(6));
        }

        /// <summary>
        /// Structured keys use whole-token matching through ContainsToken; legacy keys use
        /// vnhvaf.tcvejd on the flags part, as HasFlag does for instances.
        /// </summary>
        public static bool HasFlagAOrBKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            vnhvau parsed;
            if (TryParseStructured(key, out parsed))
            {
                if (parsed != null)
                {
                    if (!ContainsToken(parsed.yrtvmg, FlagA))
                    {
                        return ContainsToken(parsed.yrtvmg, FlagB);
                    }

                    return true;
                }

                return false;
            }

            key = Normalize(key);
            string[] parts = key.Split((char)vnhvdv.yspvfk(15));
            if (parts.Length < vnhvdv.yspvfk(53))
            {
                return false;
            }

            string flagsPart = parts[parts.Length - vnhvdv.yspvfk(5)];
            if (!vnhvaf.tcvejd(flagsPart, FlagA, (StringComparison)vnhvdv.yspvfk(6)))
            {
                return vnhvaf.tcvejd(flagsPart, FlagB, (StringComparison)vnhvdv.yspvfk(6));
            }

            return true;
        }

        /// <summary>
        /// True only when FlagA, the format-specific flag and FlagD are all absent and the tier is
        /// not C. Structured keys test FlagE where legacy keys test FlagC, matching FormatFlag.
        /// </summary>
        public static bool LacksFlagsKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            vnhvau parsed;
            if (TryParseStructured(key, out parsed))
            {
                if (parsed != null)
                {
                    // A null parse, or any of the three tokens present, falls through to the false
                    // below.
                    if (!ContainsToken(parsed.yrtvmg, FlagA))
                    {
                        if (!ContainsToken(parsed.yrtvmg, FlagE))
                        {
                            if (!ContainsToken(parsed.yrtvmg, FlagD))
                            {
                                // Tier kind yspvfk(5) is the structured counterpart of the
                                // TierCPrefix check in the legacy branch below.
                                return (int)parsed.yrtvmh != vnhvdv.yspvfk(5);
                            }
                        }
                    }
                }

                return false;
            }

            key = Normalize(key);
            string[] parts = key.Split((char)vnhvdv.yspvfk(15));
            if (parts.Length < vnhvdv.yspvfk(53))
            {
                return false;
            }

            string tierPart = parts[parts.Length - vnhvdv.yspvfk(6)];
            string flagsPart = parts[parts.Length - vnhvdv.yspvfk(5)];
            if (!vnhvaf.tcvejd(flagsPart, FlagA, (StringComparison)vnhvdv.yspvfk(6)))
            {
                if (!vnhvaf.tcvejd(flagsPart, FlagC, (StringComparison)vnhvdv.yspvfk(6)))
                {
                    if (!vnhvaf.tcvejd(flagsPart, FlagD, (StringComparison)vnhvdv.yspvfk(6)))
                    {
                        return !tierPart.StartsWith(TierCPrefix, (StringComparison)vnhvdv.yspvfk(6));
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True only for tier C keys that lack FlagD; the structured branch compares the tier kind
        /// with yspvfk(5), and the legacy branch tests the tier prefix.
        /// </summary>
        public static bool IsTierCWithoutFlagDKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            vnhvau parsed;
            if (TryParseStructured(key, out parsed))
            {
                if (parsed != null && (int)parsed.yrtvmh == vnhvdv.yspvfk(5))
                {
                    return !ContainsToken(parsed.yrtvmg, FlagD);
                }

                return false;
            }

            key = Normalize(key);
            string[] parts = key.Split((char)vnhvdv.yspvfk(15));
            if (parts.Length < vnhvdv.yspvfk(53))
            {
                return false;
            }

            string tierPart = parts[parts.Length - vnhvdv.yspvfk(6)];
            string flagsPart = parts[parts.Length - vnhvdv.yspvfk(5)];
            if (tierPart.StartsWith(TierCPrefix, (StringComparison)vnhvdv.yspvfk(6)))
            {
                return !vnhvaf.tcvejd(flagsPart, FlagD, (StringComparison)vnhvdv.yspvfk(6));
            }

            return false;
        }

        /// <summary>
        /// Returns null for empty input, a failed structured parse, or a legacy key whose tier
        /// matches no known prefix. The structured path (LicenseTypeName) instead always produces a
        /// name once parsed.
        /// </summary>
        public static string GetLicenseTypeName(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }

            vnhvau parsed;
            if (TryParseStructured(key, out parsed))
            {
                if (parsed != null)
                {
                    return LicenseTypeName(parsed);
                }

                return null;
            }

            key = Normalize(key);
            string[] parts = key.Split((char)vnhvdv.yspvfk(15));
            if (parts.Length < vnhvdv.yspvfk(53))
            {
                return null;
            }

            string tierPart = parts[parts.Length - vnhvdv.yspvfk(6)];
            string flagsPart = parts[parts.Length - vnhvdv.yspvfk(5)];
            // Tier C is tested first, then B, then A. A tier string matching more than one prefix
            // gets the first match in that order.
            if (tierPart.StartsWith(TierCPrefix, (StringComparison)vnhvdv.yspvfk(6)))
            {
                if (!vnhvaf.tcvejd(flagsPart, FlagD, (StringComparison)vnhvdv.yspvfk(6)))
                {
                    return vnhvdu.yspvfh(19427);
                }

                return vnhvdu.yspvfh(19451);
            }

            if (tierPart.StartsWith(TierBPrefix, (StringComparison)vnhvdv.yspvfk(6)))
            {
                return vnhvdu.yspvfh(19441);
            }

            // Within tier A, FlagA wins over FlagC, and a key with neither gets the default tier A
            // name.
            if (tierPart.StartsWith(TierAPrefix, (StringComparison)vnhvdv.yspvfk(6)))
            {
                if (vnhvaf.tcvejd(flagsPart, FlagA, (StringComparison)vnhvdv.yspvfk(6)))
                {
                    return vnhvdu.yspvfh(19396);
                }

                if (vnhvaf.tcvejd(flagsPart, FlagC, (StringComparison)vnhvdv.yspvfk(6)))
                {
                    return vnhvdu.yspvfh(19417);
                }

                return vnhvdu.yspvfh(19408);
            }

            return null;
        }

        /// <summary>
        /// Reports whether FlagD is present, with the same empty-input, parse-failure and short-key
        /// cases returning false as the other static helpers.
        /// </summary>
        public static bool HasFlagDKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            vnhvau parsed;
            if (TryParseStructured(key, out parsed))
            {
                if (parsed != null)
                {
                    return ContainsToken(parsed.yrtvmg, FlagD);
                }

                return false;
            }

            key = Normalize(key);
            string[] parts = key.Split((char)vnhvdv.yspvfk(15));
            if (parts.Length < vnhvdv.yspvfk(53))
            {
                return false;
            }

            string flagsPart = parts[parts.Length - vnhvdv.yspvfk(5)];
            return vnhvaf.tcvejd(flagsPart, FlagD, (StringComparison)vnhvdv.yspvfk(6));
        }

        /// <summary>
        /// Unlike the instance Quantity property, this does not require tier B; any key with a
        /// quantity in its flags returns it.
        /// </summary>
        public static int GetQuantity(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return 0;
            }

            vnhvau parsed;
            if (TryParseStructured(key, out parsed))
            {
                // A failed structured parse passes null for both arguments, so QuantityOf returns
                // 0.
                return QuantityOf(parsed, parsed != null ? parsed.yrtvmg : null);
            }

            key = Normalize(key);
            string[] parts = key.Split((char)vnhvdv.yspvfk(15));
            if (parts.Length < vnhvdv.yspvfk(53))
            {
                return 0;
            }

            string flagsPart = parts[parts.Length - vnhvdv.yspvfk(5)];
            return ParseQuantity(flagsPart);
        }

        /// <summary>
        /// With a parsed key, the quantity comes from its nullable yrtvmj and the flag text is
        /// ignored. Without one, the quantity is parsed from the flag text, and a null text gives
        /// 0.
        /// </summary>
        private static int QuantityOf(vnhvau parsed, string flagList)
        {
            if (parsed == null)
            {
                if (flagList != null)
                {
                    return ParseQuantity(flagList);
                }

                return 0;
            }

            // A parsed key with no quantity value gives 0 through GetValueOrDefault.
            return parsed.yrtvmj.GetValueOrDefault();
        }

        /// <summary>
        /// Returns null for empty input, a failed structured parse or a short legacy key. A legacy
        /// expiry part that does not parse throws LicensingException from ParseExpiry instead of
        /// returning null.
        /// </summary>
        public static DateTime? GetExpiryDate(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }

            vnhvau parsed;
            if (TryParseStructured(key, out parsed))
            {
                if (parsed == null)
                {
                    return null;
                }

                return parsed.yrtvmi;
            }

            key = Normalize(key);
            string[] parts = key.Split((char)vnhvdv.yspvfk(15));
            if (parts.Length < vnhvdv.yspvfk(53))
            {
                return null;
            }

            string expiryPart = parts[parts.Length - 1];
            return ParseExpiry(expiryPart);
        }

        /// <summary>
        /// Only structured keys outside tier B can expire here; legacy keys and tier B keys always
        /// report false.
        /// </summary>
        internal bool IsExpired(DateTime referenceDate)
        {
            if ((int)Format == 1 && !IsTierB)
            {
                // Tier C keys ignore the caller's date and compare against today's UTC date, so a
                // past or future referenceDate cannot change their result.
                DateTime dateTime = IsTierC ? DateTime.UtcNow.Date : referenceDate.Date;
                // Time of day is dropped on both sides, and the comparison is inclusive, so a
                // reference at any time on the expiry day itself already counts as expired.
                return dateTime >= ExpiryDate.Date;
            }

            return false;
        }

        /// <summary>
        /// Checks tier kind yspvfk(5) first, splitting on FlagD, and then tier kind 1. Every other
        /// tier is named by its flags: FlagA first, then whether FlagE is absent.
        /// </summary>
        private static string LicenseTypeName(vnhvau parsed)
        {
            if ((int)parsed.yrtvmh == vnhvdv.yspvfk(5))
            {
                if (!ContainsToken(parsed.yrtvmg, FlagD))
                {
                    return vnhvdu.yspvfh(18750);
                }

                return vnhvdu.yspvfh(18744);
            }

            if ((int)parsed.yrtvmh == 1)
            {
                return vnhvdu.yspvfh(18736);
            }

            if (ContainsToken(parsed.yrtvmg, FlagA))
            {
                return vnhvdu.yspvfh(18691);
            }

            if (!ContainsToken(parsed.yrtvmg, FlagE))
            {
                return vnhvdu.yspvfh(18712);
            }

            return vnhvdu.yspvfh(18798);
        }

        /// <summary>
        /// Gives the token that plays the same role in each format: FlagE for structured keys and
        /// FlagC for all others. This pairing is repeated in LacksFlagsKey and the LicenseTypeName
        /// branches.
        /// </summary>
        private static string FormatFlag(vnhvaq keyFormat)
        {
            if ((int)keyFormat != 1)
            {
                return FlagC;
            }

            return FlagE;
        }

        /// <summary>
        /// Structured flag lists need whole-token matching through ContainsToken; legacy flag parts
        /// are tested with vnhvaf.tcvejd using the same comparison value as the tier checks.
        /// </summary>
        private bool HasFlag(string token)
        {
            if ((int)Format != 1)
            {
                return vnhvaf.tcvejd(Flags, token, (StringComparison)vnhvdv.yspvfk(6));
            }

            return ContainsToken(Flags, token);
        }

        /// <summary>
        /// Wraps both the list and the token in the separator before searching, so only a whole
        /// token matches. For example, with separator s, the list "AB s C" wrapped as "s AB s C s"
        /// does not contain "s A s", so the token A is not found. A null list gives false.
        /// </summary>
        private static bool ContainsToken(string list, string token)
        {
            if (list != null)
            {
                string separator = vnhvdu.yspvfh(18789);
                return string.Concat(separator, list, separator).IndexOf(string.Concat(separator, token, separator), (StringComparison)vnhvdv.yspvfk(6)) >= 0;
            }

            return false;
        }

        /// <summary>
        /// Pulls the first capture group from a regex match on the flag text. No match, a non-digit
        /// group, or a number too large for int all give 0 and never throw.
        /// </summary>
        private static int ParseQuantity(string flagList)
        {
            string pattern = vnhvdu.yspvfh(18787);
            // Options come from vnhvdv.yspvfk(1060), cast directly to RegexOptions.
            Match match = Regex.Match(flagList, pattern, (RegexOptions)vnhvdv.yspvfk(1060));
            int quantity;
            // NumberStyles.None accepts digits only, so a sign, spaces or separators inside the
            // captured group make the parse fail and return 0.
            if (!match.Success || !int.TryParse(match.Groups[1].Value, NumberStyles.None, CultureInfo.InvariantCulture, out quantity))
            {
                return 0;
            }

            return quantity;
        }

        /// <summary>
        /// Checks that a legacy key carries an acceptable leading prefix and enough parts, throwing
        /// LicensingException otherwise. It returns the normalized form, which the constructor
        /// splits.
        /// </summary>
        private string ValidateLegacyKey(string key, vnhvbw product)
        {
            string original = key;
            key = Normalize(key);
            string prefix;
            if (product != null)
            {
                // With a product, the expected prefix comes from its wxipbt value, upper-cased,
                // trimmed and with one fixed substring replaced by another.
                prefix = product.wxipbt.ToUpperInvariant().Trim().Replace(vnhvdu.yspvfh(18763), vnhvdu.yspvfh(18761));
            }
            else
            {
                // Without a product, the prefix is the key's own first part, upper-cased and
                // trimmed, so the check below depends only on that part and the comparison
                // setting.
                prefix = key.Split((char)vnhvdv.yspvfk(15)).First().ToUpperInvariant()
                    .Trim();
            }

            // A key that does not start with the expected prefix is still accepted if it starts
            // with a second fixed string. Only when both checks fail is it rejected.
            if (!key.StartsWith(prefix, (StringComparison)vnhvdv.yspvfk(6)))
            {
                if (!key.StartsWith(vnhvdu.yspvfh(18759), (StringComparison)vnhvdv.yspvfk(6)))
                {
                    string message = vnhvdu.yspvfh(18781);
                    Logger.Log(message, (ConsoleColor)vnhvdv.yspvfk(4));
                    throw new IronSoftware.Exceptions.LicensingException(message);
                }
            }

            string[] array = key.Split((char)vnhvdv.yspvfk(15));
            // The error message includes the product value and the key as it was passed in, before
            // normalization.
            if (array.Count() < vnhvdv.yspvfk(53))
            {
                Logger.Log(vnhvdu.yspvfh(18869), (ConsoleColor)vnhvdv.yspvfk(4));
                string[] details = new string[vnhvdv.yspvfk(8)];
                details[0] = vnhvdu.yspvfh(18925);
                details[1] = product != null ? product.wxipbt : null;
                details[vnhvdv.yspvfk(5)] = vnhvdu.yspvfh(18918);
                details[vnhvdv.yspvfk(6)] = original;
                details[vnhvdv.yspvfk(7)] = vnhvdu.yspvfh(18909);
                throw new IronSoftware.Exceptions.LicensingException(string.Concat(details));
            }

            return key;
        }

        /// <summary>
        /// First removes every match of one regex pattern, then applies a replacement through
        /// vnhvaf.tcveja. The constructor and all legacy static helpers read the key only after
        /// this step.
        /// </summary>
        private static string Normalize(string key)
        {
            string input = Regex.Replace(key, vnhvdu.yspvfh(18079), "");
            input = vnhvaf.tcveja(input, vnhvdu.yspvfh(18075), vnhvdu.yspvfh(18066));
            return input;
        }

        /// <summary>
        /// Splits on the character from vnhvdv.yspvfk(67) and keeps the final yspvfk(6) pieces in
        /// their original order, rejoined with a fixed string. For example, pieces p1 to p8 with a
        /// count of 6 keep p3 to p8. Text with fewer pieces is kept whole.
        /// </summary>
        private static string LastSixParts(string text)
        {
            string[] array = text.Split((char)vnhvdv.yspvfk(67));
            return string.Join(vnhvdu.yspvfh(18064), ((IEnumerable<string>)array).Reverse().Take(vnhvdv.yspvfk(6)).Reverse()
                .ToArray());
        }

        /// <summary>
        /// Parsing is exact and culture-invariant, so the trimmed text must match the format string
        /// exactly.
        /// </summary>
        private static DateTime ParseExpiry(string text)
        {
            try
            {
                string value = LastSixParts(text);
                return DateTime.ParseExact(value, vnhvdu.yspvfh(18158), CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                string[] details = new string[vnhvdv.yspvfk(8)];
                details[0] = vnhvdu.yspvfh(18127);
                details[1] = ex.Message;
                details[vnhvdv.yspvfk(5)] = vnhvdu.yspvfh(18208);
                details[vnhvdv.yspvfk(6)] = text;
                details[vnhvdv.yspvfk(7)] = vnhvdu.yspvfh(18282);
                string message = string.Concat(details);
                Logger.Log(message, (ConsoleColor)vnhvdv.yspvfk(4));
                throw new IronSoftware.Exceptions.LicensingException(message);
            }
        }

        /// <summary>
        /// Fills the flag tokens and tier prefixes before any member runs. Every tier check, flag
        /// check and TierPrefixFor reads these values.
        /// </summary>
        static LicenseKey()
        {
            FlagA = vnhvdu.yspvfh(18244);
            TierBPrefix = vnhvdu.yspvfh(18265);
            FlagB = vnhvdu.yspvfh(18262);
            FlagE = vnhvdu.yspvfh(18258);
            TierCPrefix = vnhvdu.yspvfh(18345);
            FlagD = vnhvdu.yspvfh(18343);
            TierAPrefix = vnhvdu.yspvfh(18367);
            FlagC = vnhvdu.yspvfh(18365);
        }
    }
}
