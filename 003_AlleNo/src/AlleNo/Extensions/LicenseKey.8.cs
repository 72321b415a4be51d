/*
 * Parses a license key string into named segments and answers edition, plan and date questions
 * about it. The constructor first cleans and checks the key through Normalize and Clean. It then
 * splits the key on one separator character. It takes the leading segments by fixed index and the
 * edition, plan, extra and date segments by offset from the end, and reverses the characters of
 * the middle run into Body. The instance flag properties test the stored Edition and Plan against
 * the six prefix and marker strings set in the static constructor. The static Key* and Get*
 * helpers clean and split a raw string without building an instance and give a fallback result,
 * rather than throwing, on empty or short keys; GetDate can still throw from ParseDate.
 */
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using IronSoftware;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal class LicenseKey
    {
        /// <summary>
        /// Edition prefixes are matched with StartsWith against the edition segment. They are
        /// assigned once in the static constructor.
        /// </summary>
        public static readonly string EditionPrefixA;
        public static readonly string EditionPrefixB;
        public static readonly string EditionPrefixC;
        /// <summary>
        /// Plan markers are tested against the plan segment through paisck.qejvvn. They are
        /// private, so callers only see them through the HasPlan and Key* results.
        /// </summary>
        private static readonly string PlanMarkerA;
        private static readonly string PlanMarkerB;
        private static readonly string PlanMarkerC;
        /// <summary>
        /// Holds the key exactly as passed to the constructor, before Clean. Every segment field
        /// below comes from the cleaned text instead.
        /// </summary>
        private readonly string rawKey;
        /// <summary>
        /// Holds the licensee as passed. It may be null, in which case Normalize takes the expected
        /// prefix from the key itself.
        /// </summary>
        private readonly paisdp owner;
        private readonly string firstSegment;
        private readonly string secondSegment;
        private readonly string thirdSegment;
        /// <summary>
        /// Holds the middle segments joined together and then reversed character by character, so
        /// its text does not appear in order inside the key.
        /// </summary>
        private readonly string body;
        private readonly string extraSegment;
        private readonly string edition;
        private readonly string plan;
        private readonly string dateText;
        /// <summary>
        /// Parsed from dateText once, at construction. When parsing fails the constructor throws,
        /// so an instance never holds an unparsed default here.
        /// </summary>
        private readonly System.DateTime date;

        public string Key
        {
            get
            {
                return rawKey;
            }
        }

        public paisdp Owner
        {
            get
            {
                return owner;
            }
        }

        public string FirstSegment
        {
            get
            {
                return firstSegment;
            }
        }

        public string SecondSegment
        {
            get
            {
                return secondSegment;
            }
        }

        public string ThirdSegment
        {
            get
            {
                return thirdSegment;
            }
        }

        public string Body
        {
            get
            {
                return body;
            }
        }

        public string ExtraSegment
        {
            get
            {
                return extraSegment;
            }
        }

        public string Edition
        {
            get
            {
                return edition;
            }
        }

        public string Plan
        {
            get
            {
                return plan;
            }
        }

        public string DateText
        {
            get
            {
                return dateText;
            }
        }

        public System.DateTime Date
        {
            get
            {
                return date;
            }
        }

        public bool IsEditionC
        {
            get
            {
                // This is a prefix match, not equality, so an edition segment with more characters
                // after the prefix still counts.
                return Edition.StartsWith(EditionPrefixC, (System.StringComparison)paisfm.wxhjtb(6));
            }
        }

        public bool IsEditionA
        {
            get
            {
                return Edition.StartsWith(EditionPrefixA, (System.StringComparison)paisfm.wxhjtb(6));
            }
        }

        public bool IsEditionB
        {
            get
            {
                return Edition.StartsWith(EditionPrefixB, (System.StringComparison)paisfm.wxhjtb(6));
            }
        }

        public bool HasPlanA
        {
            get
            {
                // Plan flags go through paisck.qejvvn with the marker and a comparison mode,
                // unlike the edition flags, which use StartsWith on their prefix.
                return paisck.qejvvn(Plan, PlanMarkerA, (System.StringComparison)paisfm.wxhjtb(6));
            }
        }

        public bool HasPlanB
        {
            get
            {
                return paisck.qejvvn(Plan, PlanMarkerB, (System.StringComparison)paisfm.wxhjtb(6));
            }
        }

        public bool HasPlanC
        {
            get
            {
                return paisck.qejvvn(Plan, PlanMarkerC, (System.StringComparison)paisfm.wxhjtb(6));
            }
        }

        public int PlanNumber
        {
            get
            {
                // Only edition-A keys get a parsed plan number. ParseNumber gives -1 when its
                // pattern does not match, and every other edition gets the wxhjtb(0) fallback.
                if (IsEditionA)
                {
                    return ParseNumber(Plan);
                }

                return paisfm.wxhjtb(0);
            }
        }

        public bool PermitsFirst
        {
            get
            {
                // Edition C or edition A settles the result before the plan marker is looked at.
                // Only other editions fall through to the HasPlanA test.
                if ((IsEditionC ? 1 : 0) != paisfm.wxhjtb(0)
                    || (IsEditionA ? 1 : 0) != paisfm.wxhjtb(0))
                {
                    return paisfm.wxhjtb(1) != 0;
                }

                return (HasPlanA ? 1 : 0) == paisfm.wxhjtb(0);
            }
        }

        public bool PermitsSecond
        {
            get
            {
                if ((IsEditionC ? 1 : 0) != paisfm.wxhjtb(0)
                    || (IsEditionA ? 1 : 0) != paisfm.wxhjtb(0))
                {
                    return paisfm.wxhjtb(1) != 0;
                }

                // Plan A is checked before plan B, so a plan text that carries both markers is
                // decided by plan A.
                if ((HasPlanA ? 1 : 0) != paisfm.wxhjtb(0))
                {
                    return paisfm.wxhjtb(0) != 0;
                }

                return (HasPlanB ? 1 : 0) == paisfm.wxhjtb(0);
            }
        }

        public bool PermitsThird
        {
            get
            {
                // The order here differs from the other Permits properties: the plan-A marker is
                // tested before either edition, so it overrides the edition checks.
                if ((HasPlanA ? 1 : 0) != paisfm.wxhjtb(0))
                {
                    return paisfm.wxhjtb(1) != 0;
                }

                if ((IsEditionC ? 1 : 0) != paisfm.wxhjtb(0))
                {
                    return paisfm.wxhjtb(0) != 0;
                }

                return (IsEditionA ? 1 : 0) == paisfm.wxhjtb(0);
            }
        }

        public bool PermitsFourth
        {
            get
            {
                // Any one of edition C, edition A or plan A decides the result by itself. Plan B
                // is examined only when none of them holds.
                if ((IsEditionC ? 1 : 0) != paisfm.wxhjtb(0)
                    || (IsEditionA ? 1 : 0) != paisfm.wxhjtb(0)
                    || (HasPlanA ? 1 : 0) != paisfm.wxhjtb(0))
                {
                    return paisfm.wxhjtb(0) != 0;
                }

                return (HasPlanB ? 1 : 0) == paisfm.wxhjtb(0);
            }
        }

        public LicenseKey(string licenseKey, paisdp licensee)
        {
            // Null and empty keys are rejected before Normalize. Normalize hands the key to
            // Regex.Replace through Clean, and that call throws ArgumentNullException on null.
            if (licenseKey == null || licenseKey == "")
            {
                string message = paisfl.wxhjsy(15676);
                IronSoftware.Logger.Log(message, (System.ConsoleColor)paisfm.wxhjtb(4));
                throw new IronSoftware.Exceptions.LicensingException(message);
            }

            // Normalize must run before the split below. It enforces the minimum segment count
            // that keeps the fixed indexes and end offsets in range, and throws otherwise.
            string keyText = Normalize(licenseKey, licensee);
            rawKey = licenseKey;
            owner = licensee;
            // The split is done on the cleaned text, not on licenseKey, so characters removed by
            // Clean never appear in the segments.
            string[] segments = keyText.Split(new[]
            {
                (char)paisfm.wxhjtb(63)
            });
            firstSegment = segments[paisfm.wxhjtb(0)];
            secondSegment = segments[paisfm.wxhjtb(1)];
            thirdSegment = segments[paisfm.wxhjtb(5)];
            // Skip drops the leading segments and Take keeps Length minus a fixed count, which
            // leaves the middle run. If Length minus that count is not positive, Take yields
            // nothing and the body is empty. The joined text is then reversed character by
            // character.
            body = new string(string.Join(paisfl.wxhjsy(15716), segments.Skip(paisfm.wxhjtb(6)).Take(segments.Length - paisfm.wxhjtb(12))).Reverse().ToArray());
            // Trailing fields are indexed from the end, so they stay in place however many
            // segments the middle run has.
            extraSegment = segments[segments.Length - paisfm.wxhjtb(7)];
            edition = segments[segments.Length - paisfm.wxhjtb(6)];
            plan = segments[segments.Length - paisfm.wxhjtb(5)];
            dateText = segments[segments.Length - paisfm.wxhjtb(1)];
            // ParseDate throws LicensingException on a bad date, so a key with a malformed date
            // segment never yields an instance.
            date = ParseDate(DateText);
        }

        /// <summary>
        /// Wraps the constructor for callers that want null instead of an exception. Any failure is
        /// logged with its message and turned into null, including the LicensingException for
        /// empty, mismatched or short keys.
        /// </summary>
        public static LicenseKey TryCreate(string licenseKey, paisdp licensee)
        {
            try
            {
                return new LicenseKey(licenseKey, licensee);
            }
            catch (System.Exception ex)
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(12975) + ex.Message + paisfl.wxhjsy(13041), (System.ConsoleColor)paisfm.wxhjtb(4));
            }

            return null;
        }

        /// <summary>
        /// Like the other static helpers, this works on a raw string without Normalize. The key is
        /// cleaned and split, but there is no prefix check against a licensee, and a short key
        /// gives the fallback result instead of throwing.
        /// </summary>
        public static bool KeyIsEditionA(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return paisfm.wxhjtb(0) != 0;
            }

            licenseKey = Clean(licenseKey);
            string[] texts = licenseKey.Split(new[]
            {
                (char)paisfm.wxhjtb(63)
            });
            // Uses the same minimum count as Normalize, which keeps the end offsets below inside
            // the array.
            if (texts.Length < paisfm.wxhjtb(43))
            {
                return paisfm.wxhjtb(0) != 0;
            }

            string editionText = texts[texts.Length - paisfm.wxhjtb(6)];
            return editionText.StartsWith(EditionPrefixA, (System.StringComparison)paisfm.wxhjtb(6));
        }

        public static bool KeyHasPlanA(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return paisfm.wxhjtb(0) != 0;
            }

            licenseKey = Clean(licenseKey);
            string[] texts = licenseKey.Split(new[]
            {
                (char)paisfm.wxhjtb(63)
            });
            if (texts.Length < paisfm.wxhjtb(43))
            {
                return paisfm.wxhjtb(0) != 0;
            }

            string planText = texts[texts.Length - paisfm.wxhjtb(5)];
            return paisck.qejvvn(planText, PlanMarkerA, (System.StringComparison)paisfm.wxhjtb(6));
        }

        public static bool KeyHasNoMarkers(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return paisfm.wxhjtb(0) != 0;
            }

            licenseKey = Clean(licenseKey);
            string[] texts = licenseKey.Split(new[]
            {
                (char)paisfm.wxhjtb(63)
            });
            if (texts.Length < paisfm.wxhjtb(43))
            {
                return paisfm.wxhjtb(0) != 0;
            }

            string editionText = texts[texts.Length - paisfm.wxhjtb(6)];
            string planText = texts[texts.Length - paisfm.wxhjtb(5)];
            // The edition-C test is reached only when none of the three plan markers is found and
            // the edition does not start with the A prefix. If any of those holds, the result is
            // the fixed fallback.
            if (!paisck.qejvvn(planText, PlanMarkerA, (System.StringComparison)paisfm.wxhjtb(6))
                && !paisck.qejvvn(planText, PlanMarkerB, (System.StringComparison)paisfm.wxhjtb(6))
                && !paisck.qejvvn(planText, PlanMarkerC, (System.StringComparison)paisfm.wxhjtb(6))
                && !editionText.StartsWith(EditionPrefixA, (System.StringComparison)paisfm.wxhjtb(6)))
            {
                return (editionText.StartsWith(EditionPrefixC, (System.StringComparison)paisfm.wxhjtb(6)) ? 1 : 0) == paisfm.wxhjtb(0);
            }

            return paisfm.wxhjtb(0) != 0;
        }

        public static bool KeyIsEditionCWithoutPlanC(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return paisfm.wxhjtb(0) != 0;
            }

            licenseKey = Clean(licenseKey);
            string[] texts = licenseKey.Split(new[]
            {
                (char)paisfm.wxhjtb(63)
            });
            if (texts.Length < paisfm.wxhjtb(43))
            {
                return paisfm.wxhjtb(0) != 0;
            }

            string editionText = texts[texts.Length - paisfm.wxhjtb(6)];
            string planText = texts[texts.Length - paisfm.wxhjtb(5)];
            // Editions other than C go straight to the fallback. For edition C, the result depends
            // only on whether the plan-C marker is absent.
            if (editionText.StartsWith(EditionPrefixC, (System.StringComparison)paisfm.wxhjtb(6)))
            {
                return (paisck.qejvvn(planText, PlanMarkerC, (System.StringComparison)paisfm.wxhjtb(6)) ? 1 : 0) == paisfm.wxhjtb(0);
            }

            return paisfm.wxhjtb(0) != 0;
        }

        public static string GetEditionName(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return null;
            }

            licenseKey = Clean(licenseKey);
            string[] texts = licenseKey.Split(new[]
            {
                (char)paisfm.wxhjtb(63)
            });
            if (texts.Length < paisfm.wxhjtb(43))
            {
                return null;
            }

            string editionText = texts[texts.Length - paisfm.wxhjtb(6)];
            string planText = texts[texts.Length - paisfm.wxhjtb(5)];
            // Edition prefixes are tried in the order C, A, B, so a segment that matches more than
            // one prefix is named by the first. Edition C picks one of two names by the plan-C
            // marker, and edition A has one name whatever the plan. Edition B picks by plan A,
            // then plan B, then a default, and any other edition gives null.
            return
                editionText.StartsWith(EditionPrefixC, (System.StringComparison)paisfm.wxhjtb(6))
                    ?
                    !paisck.qejvvn(planText, PlanMarkerC, (System.StringComparison)paisfm.wxhjtb(6))
                        ? paisfl.wxhjsy(12815)
                        : paisfl.wxhjsy(12821)
                    :
                    editionText.StartsWith(EditionPrefixA, (System.StringComparison)paisfm.wxhjtb(6))
                        ? paisfl.wxhjsy(12829)
                        : editionText.StartsWith(EditionPrefixB, (System.StringComparison)paisfm.wxhjtb(6))
                            ?
                            paisck.qejvvn(planText, PlanMarkerA, (System.StringComparison)paisfm.wxhjtb(6))
                                ? paisfl.wxhjsy(12842)
                                : paisck.qejvvn(planText, PlanMarkerB, (System.StringComparison)paisfm.wxhjtb(6))
                                    ? paisfl.wxhjsy(12853)
                                    : paisfl.wxhjsy(12862)
                            :
                            null;
        }

        public static bool KeyHasPlanC(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return paisfm.wxhjtb(0) != 0;
            }

            licenseKey = Clean(licenseKey);
            string[] texts = licenseKey.Split(new[]
            {
                (char)paisfm.wxhjtb(63)
            });
            if (texts.Length < paisfm.wxhjtb(43))
            {
                return paisfm.wxhjtb(0) != 0;
            }

            string planText = texts[texts.Length - paisfm.wxhjtb(5)];
            return paisck.qejvvn(planText, PlanMarkerC, (System.StringComparison)paisfm.wxhjtb(6));
        }

        public static int GetPlanNumber(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return paisfm.wxhjtb(0);
            }

            licenseKey = Clean(licenseKey);
            string[] texts = licenseKey.Split(new[]
            {
                (char)paisfm.wxhjtb(63)
            });
            if (texts.Length < paisfm.wxhjtb(43))
            {
                return paisfm.wxhjtb(0);
            }

            string planText = texts[texts.Length - paisfm.wxhjtb(5)];
            // Unlike the PlanNumber property, this parses the plan text for every edition, not
            // only edition A.
            return ParseNumber(planText);
        }

        /// <summary>
        /// Returns null for empty or short keys. A date segment that is present but fails to parse
        /// still throws LicensingException from ParseDate.
        /// </summary>
        public static System.DateTime? GetDate(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return default(System.DateTime?);
            }

            licenseKey = Clean(licenseKey);
            string[] texts = licenseKey.Split(new[]
            {
                (char)paisfm.wxhjtb(63)
            });
            if (texts.Length < paisfm.wxhjtb(43))
            {
                return default(System.DateTime?);
            }

            string dateText = texts[texts.Length - paisfm.wxhjtb(1)];
            return ParseDate(dateText);
        }

        private static int ParseNumber(string text)
        {
            string pattern = paisfl.wxhjsy(12893);
            // Only group 1 of the first match is used, so the pattern must define that group. If
            // the group text is not an integer or does not fit an Int32, int.Parse throws rather
            // than the method returning -1.
            Match match = Regex.Match(text, pattern, (System.Text.RegularExpressions.RegexOptions)paisfm.wxhjtb(1059));
            return match.Success == false
                ? -1
                : int.Parse(match.Groups[paisfm.wxhjtb(1)].Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the cleaned key after two checks, and each check logs and throws
        /// LicensingException when it fails. The key must start with the expected prefix or with
        /// one fixed alternative string, and it must split into at least the minimum number of
        /// segments.
        /// </summary>
        private string Normalize(string licenseKey, paisdp licensee)
        {
            string message = default;
            string key = licenseKey;
            licenseKey = Clean(licenseKey);

            // With no licensee, the prefix is the key's own first segment, upper-cased and
            // trimmed, so the first check compares the key with its own leading segment. With a
            // licensee, the prefix comes from licensee.tgdgmm, upper-cased, trimmed and passed
            // through a string Replace.
            string prefix = licensee == null
                ? licenseKey.Split(new[]
                    {
                        (char)paisfm.wxhjtb(63)
                    })
                    .First()
                    .ToUpperInvariant().Trim()
                : licensee.tgdgmm.ToUpperInvariant().Trim().Replace(paisfl.wxhjsy(12914), paisfl.wxhjsy(12921));
            if (!licenseKey.StartsWith(prefix, (System.StringComparison)paisfm.wxhjtb(6))
                && !licenseKey.StartsWith(paisfl.wxhjsy(12923), (System.StringComparison)paisfm.wxhjtb(6)))
            {
                message = paisfl.wxhjsy(13200);
                IronSoftware.Logger.Log(message, (System.ConsoleColor)paisfm.wxhjtb(4));
                throw new IronSoftware.Exceptions.LicensingException(message);
            }

            if (licenseKey.Split(new[]
                    {
                        (char)paisfm.wxhjtb(63)
                    }).Count() < paisfm.wxhjtb(43))
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(13240), (System.ConsoleColor)paisfm.wxhjtb(4));
                // The message carries the original, uncleaned key held in key, plus
                // licensee.tgdgmm when a licensee is given.
                string keyText = paisfl.wxhjsy(13280) + (licensee == null ? null : licensee.tgdgmm) + paisfl.wxhjsy(13058) + key + paisfl.wxhjsy(12502);
                throw new IronSoftware.Exceptions.LicensingException(keyText);
            }

            return licenseKey;
        }

        /// <summary>
        /// Removes every match of a pattern with Regex.Replace, then passes the result and two more
        /// strings through paisck.qejvvk. Normalize and each static helper call this before
        /// splitting, so all of them see the same segments.
        /// </summary>
        private static string Clean(string licenseKey)
        {
            string result = Regex.Replace(licenseKey, paisfl.wxhjsy(13868), "");
            result = paisck.qejvvk(result, paisfl.wxhjsy(13951), paisfl.wxhjsy(14314));
            return result;
        }

        /// <summary>
        /// Splits the date segment on a second separator character and keeps its last few parts.
        /// Reverse, Take, Reverse keeps the final parts in their original order: with parts p1 to
        /// p5 and a take count of three, it yields p3, p4, p5, which are then joined with a fixed
        /// string.
        /// </summary>
        private static string ExtractDateText(string text)
        {
            string keyText = string.Join(
                paisfl.wxhjsy(14316),
                text.Split(new[]
                    {
                        (char)paisfm.wxhjtb(64)
                    })
                    .Reverse()
                    .Take(paisfm.wxhjtb(6))
                    .Reverse()
                    .ToArray());
            return keyText;
        }

        /// <summary>
        /// Uses ParseExact with a single format under the invariant culture, so the text must match
        /// that format exactly. Any failure, in extraction or in parsing, is logged and rethrown as
        /// LicensingException carrying the original message and the date text.
        /// </summary>
        private static System.DateTime ParseDate(string text)
        {
            System.DateTime result = default;
            string error;

            try
            {
                string key = ExtractDateText(text);
                result = System.DateTime.ParseExact(key, paisfl.wxhjsy(13422), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (System.Exception ex)
            {
                error = paisfl.wxhjsy(13795) + ex.Message + paisfl.wxhjsy(13809) + text + paisfl.wxhjsy(13622);
                IronSoftware.Logger.Log(error, (System.ConsoleColor)paisfm.wxhjtb(4));
                throw new IronSoftware.Exceptions.LicensingException(error);
            }

            return result;
        }

        /// <summary>
        /// Runs before any instance or static helper is used, so all six prefix and marker fields
        /// are set before the flag checks read them.
        /// </summary>
        static LicenseKey()
        {
            PlanMarkerA = paisfl.wxhjsy(10848);
            EditionPrefixA = paisfl.wxhjsy(11114);
            EditionPrefixC = paisfl.wxhjsy(10265);
            PlanMarkerB = paisfl.wxhjsy(11187);
            EditionPrefixB = paisfl.wxhjsy(10747);
            PlanMarkerC = paisfl.wxhjsy(10703);
        }
    }
}
