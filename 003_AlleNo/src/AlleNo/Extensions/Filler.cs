/*
 * Checks a character buffer against a fixed key layout and fills the struct's public fields from
 * it. The layout has a date, a three-part version with an optional trailing code, and an optional
 * edition and suffix tail. SignedBase sets the shared buffer and end bound, then runs ParseDate, a
 * separator check and ParseTail. ParseTail chains ParseVersion into ParseEdition through a shared
 * position. Each helper reads characters as digits of one base, bounded by _len. Parsing stops at
 * the first failed check, so fields set before that point keep their values.
 */
using System;

namespace AlleNo.Extensions
{
    internal struct Filler {
        public int Year;
        public int Month;
        public int Day;
        public int Major;
        public int Minor;
        public int Build;
        public int Code;
        public int EditionNumber;
        public int SuffixNumber;
        public LicenseKind Kind;
        /// <summary>
        /// SignedBase sets these before any helper runs, and every helper reads them. _len is an
        /// exclusive end index into uuid, not a length.
        /// </summary>
        char[] uuid;
        int _len;

        /// <summary>
        /// Multiplier table indexed by how many code digits were not supplied.
        /// </summary>
        static readonly int[] CodeScale;
        /// <summary>
        /// Date offsets are relative to the key start. Version, code and edition offsets are
        /// relative to the position passed to ParseVersion or ParseEdition.
        /// </summary>
        static readonly int DateSeparatorOffset;
        static readonly int MonthOffset;
        static readonly int SecondDateSeparatorOffset;
        static readonly int DayOffset;
        static readonly int DateEndOffset;
        static readonly int VersionOffset;
        static readonly int MajorSeparatorOffset;
        static readonly int MinorOffset;
        static readonly int MinorSeparatorOffset;
        static readonly int BuildOffset;
        static readonly int CodeSeparatorOffset;
        static readonly int EditionNumberOffset;
        static readonly int EditionLength;
        const short Reserved = 7;

        /// <summary>
        /// Returns the early-exit result as soon as the date, the separator after it or the version
        /// and edition tail fail to match.
        /// </summary>
        public bool SignedBase(char[] data, int start, int len){
            uuid = data;
            // Example: start 4 and len 20 give _len 24, so reads stop before index 24, and
            // ParseEdition must end exactly at 24.
            _len = start + len;
            if (!ParseDate(start))
                return KeyConstants.Value(1) != 0;
            if (!IsCharAt(DateEndOffset + start, (char)KeyConstants.Value(345)))
                return KeyConstants.Value(1) != 0;
            if (!ParseTail(VersionOffset + start))
                return KeyConstants.Value(1) != 0;
            return KeyConstants.Value(0) != 0;
        }

        bool ParseDate(int start){
            if (!TryReadQuad(start, out Year))
                return KeyConstants.Value(1) != 0;
            if (KeyConstants.Value(0) > Year)
                return KeyConstants.Value(1) != 0;
            if (!IsCharAt(start + DateSeparatorOffset, (char)KeyConstants.Value(11)))
                return KeyConstants.Value(1) != 0;
            if (!TryReadPair(start + MonthOffset, out Month))
                return KeyConstants.Value(1) != 0;
            if (KeyConstants.Value(0) > Month)
                return KeyConstants.Value(1) != 0;
            if (Month > KeyConstants.Value(13))
                return KeyConstants.Value(1) != 0;
            if (!IsCharAt(start + SecondDateSeparatorOffset, (char)KeyConstants.Value(11)))
                return KeyConstants.Value(1) != 0;
            if (!TryReadPair(start + DayOffset, out Day))
                return KeyConstants.Value(1) != 0;
            if (KeyConstants.Value(0) > Day)
                return KeyConstants.Value(1) != 0;
            // DateTime.DaysInMonth throws ArgumentOutOfRangeException for a month outside 1 to 12
            // or a year outside 1 to 9999, so the Month bound checks must run before this call.
            return (Day > DateTime.DaysInMonth(Year, Month) ? 1 : 0) == KeyConstants.Value(1);
        }

        bool ParseTail(int start){
            // ParseVersion moves start by ref, so ParseEdition begins wherever the version or code
            // section stopped.
            if (ParseVersion(ref start))
                return ParseEdition(start);
            return KeyConstants.Value(1) != 0;
        }

        bool ParseVersion(ref int start){
            if (!TryReadPair(start, out Major) || Major > KeyConstants.Value(287))
                return KeyConstants.Value(1) != 0;
            if (!IsCharAt(start + MajorSeparatorOffset, (char)KeyConstants.Value(291)))
                return KeyConstants.Value(1) != 0;
            if (!TryReadPair(start + MinorOffset, out Minor) || Minor >= KeyConstants.Value(8))
                return KeyConstants.Value(1) != 0;
            if (!IsCharAt(start + MinorSeparatorOffset, (char)KeyConstants.Value(291)))
                return KeyConstants.Value(1) != 0;
            if (!TryReadPair(start + BuildOffset, out Build) || Build >= KeyConstants.Value(8))
                return KeyConstants.Value(1) != 0;
            // A Major at its cap is accepted only with Minor and Build both zero. The check after
            // the code loop also requires Code to be zero.
            if (Major == KeyConstants.Value(287) && (Minor != 0 || Build != 0))
                return KeyConstants.Value(1) != 0;

            start = start + CodeSeparatorOffset;
            // With no code separator, this returns the same result as a fully parsed code. It
            // leaves start on the separator position, so ParseEdition reads from there.
            if (!IsCharAt(start, (char)KeyConstants.Value(45)))
                return KeyConstants.Value(0) != 0;

            Code = KeyConstants.Value(1);
            int count = KeyConstants.Value(1);
            start = start + KeyConstants.Value(0);
            // Accumulates digits in the same base as TryReadPair, because the multiplier equals
            // the exclusive digit bound. It stops at the first non-digit, at _len or at the count
            // limit.
            while (start < _len && count < KeyConstants.Value(23)){
                int digit = uuid[start] - KeyConstants.Value(34);
                if (digit < KeyConstants.Value(1) || digit > KeyConstants.Value(29))
                    break;
                Code = Code * KeyConstants.Value(27) + digit;
                count += KeyConstants.Value(0);
                start = start + KeyConstants.Value(0);
            }
            // The CodeScale index stays positive here because count is below the limit.
            if (count < KeyConstants.Value(23)){
                if (count == 0)
                    return KeyConstants.Value(1) != 0;
                // A shorter code is scaled by the CodeScale entry for its missing digit count.
                Code *= CodeScale[KeyConstants.Value(23) - count];
            }
            if (Major == KeyConstants.Value(287) && Code != 0)
                return KeyConstants.Value(1) != 0;
            return KeyConstants.Value(0) != 0;
        }

        bool ParseEdition(int start){
            if (start < _len){
                char letter = uuid[start];
                // The leading letter picks Kind. Two letters also need an edition number read at
                // EditionNumberOffset. Any other letter still reads EditionNumber but leaves start
                // where it was, so the suffix checks begin at that letter.
                if (letter == KeyConstants.Value(512)){
                    Kind = (LicenseKind)KeyConstants.Value(0);
                    start += KeyConstants.Value(0);
                }else if (letter == KeyConstants.Value(680)){
                    start += KeyConstants.Value(0);
                }else{
                    if (start + KeyConstants.Value(4) < _len &&
                        TryReadPair(start + EditionNumberOffset, out EditionNumber) &&
                        EditionNumber <= KeyConstants.Value(436)){
                        if (letter == KeyConstants.Value(368)){
                            Kind = (LicenseKind)KeyConstants.Value(5);
                            start += EditionLength;
                        }else if (letter == KeyConstants.Value(11)){
                            Kind = (LicenseKind)KeyConstants.Value(4);
                            start += EditionLength;
                        }
                    }
                    // Optional suffix number, taken with or without a leading separator and
                    // bounded like the edition number.
                    if (start < _len){
                        if (IsCharAt(start, (char)KeyConstants.Value(291))){
                            start += KeyConstants.Value(0);
                            if (start + KeyConstants.Value(0) < _len &&
                                TryReadPair(start, out SuffixNumber) &&
                                SuffixNumber <= KeyConstants.Value(436))
                                start += KeyConstants.Value(4);
                        }else if (start + KeyConstants.Value(0) < _len &&
                            TryReadPair(start, out SuffixNumber) &&
                            SuffixNumber <= KeyConstants.Value(436)){
                            start += KeyConstants.Value(4);
                        }
                    }
                }
            }
            // Succeeds only when parsing consumed the buffer exactly up to _len, so any leftover
            // character rejects the whole key.
            return start == _len;
        }

        /// <summary>
        /// Reads four characters as digits d1 to d4 of base B, where B is the exclusive digit
        /// bound. The value is ((d1*B+d2)*B+d3)*B+d4. A short buffer or an out-of-range character
        /// sets result to the same constant and returns the early-exit result.
        /// </summary>
        bool TryReadQuad(int start, out int result){
            if (start + KeyConstants.Value(5) >= _len){
                result = KeyConstants.Value(1);
                return KeyConstants.Value(1) != 0;
            }
            int first = uuid[start] - KeyConstants.Value(34);
            int second = uuid[start + KeyConstants.Value(0)] - KeyConstants.Value(34);
            int third = uuid[start + KeyConstants.Value(4)] - KeyConstants.Value(34);
            int fourth = uuid[start + KeyConstants.Value(5)] - KeyConstants.Value(34);
            if (first < KeyConstants.Value(1) || first >= KeyConstants.Value(27) ||
                second < KeyConstants.Value(1) || second >= KeyConstants.Value(27) ||
                third < KeyConstants.Value(1) || third >= KeyConstants.Value(27) ||
                fourth < KeyConstants.Value(1) || fourth >= KeyConstants.Value(27)){
                result = KeyConstants.Value(1);
                return KeyConstants.Value(1) != 0;
            }
            result = ((first * KeyConstants.Value(27) + second) * KeyConstants.Value(27) + third) * KeyConstants.Value(27) + fourth;
            return KeyConstants.Value(0) != 0;
        }

        /// <summary>
        /// Two-digit version of TryReadQuad: result is d1*B+d2, with the same bounds and failure
        /// handling.
        /// </summary>
        bool TryReadPair(int start, out int result){
            if (start + KeyConstants.Value(0) >= _len){
                result = KeyConstants.Value(1);
                return KeyConstants.Value(1) != 0;
            }
            int first = uuid[start] - KeyConstants.Value(34);
            int second = uuid[start + KeyConstants.Value(0)] - KeyConstants.Value(34);
            if (first < KeyConstants.Value(1) || first >= KeyConstants.Value(27) ||
                second < KeyConstants.Value(1) || second >= KeyConstants.Value(27)){
                result = KeyConstants.Value(1);
                return KeyConstants.Value(1) != 0;
            }
            result = first * KeyConstants.Value(27) + second;
            return KeyConstants.Value(0) != 0;
        }

        /// <summary>
        /// A position at or past _len gives the early-exit result instead of indexing outside the
        /// buffer.
        /// </summary>
        bool IsCharAt(int start, char value){
            if (start < _len)
                return uuid[start] == value;
            return KeyConstants.Value(1) != 0;
        }
    }
}
