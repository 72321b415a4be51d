/*
 * Holds a filter operator plus optional Value, RegEx, Value2, C and W settings, and converts them
 * to and from a text form separated by double quotes. Parse takes the first segment as the
 * operator and each later segment as a key,value pair, assigning through the setters.
 * OriginalValue rebuilds the text and caches it in _original. Every setter clears that cache, so
 * the next read reflects the change, and ToString returns the same text.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class ExcelStringValue
    {
        private string _filterOperator;
        private string _filterValue;
        private string _filterValue2;
        private string _regExValue;
        /// <summary>
        /// Cached result of OriginalValue; null means it must be rebuilt on the next read.
        /// </summary>
        private string _original;
        private bool _isNumberFilter;
        private bool _isWildCard;

        public string FilterOperator
        {
            get { return _filterOperator; }
            set
            {
                _filterOperator = value;
                _original = null;
            }
        }

        public string FilterValue
        {
            get { return _filterValue; }
            set
            {
                _filterValue = value;
                _original = null;
            }
        }

        public string FilterValue2
        {
            get { return _filterValue2; }
            set
            {
                _filterValue2 = value;
                _original = null;
            }
        }

        public string RegExValue
        {
            get { return _regExValue; }
            set
            {
                _regExValue = value;
                _original = null;
            }
        }
        public bool IsNumberFilter
        {
            set
            {
                _isNumberFilter = value;
                _original = null;
            }
        }
        public bool IsWildCard
        {
            set
            {
                _isWildCard = value;
                _original = null;
            }
        }
        /// <summary>
        /// Parts are appended in a fixed order: operator, Value, RegEx, Value2, C, W. For example,
        /// operator "=", FilterValue "5" and IsWildCard true give ="Value,5"W,TRUE.
        /// </summary>
        public string OriginalValue
        {
            get
            {
                if (_original != null)
                {
                    return _original;
                }

                System.Text.StringBuilder stb = new System.Text.StringBuilder();
                stb.Append(_filterOperator);

                // An empty FilterValue is left out entirely, so after Parse it reads back as null.
                if (!string.IsNullOrEmpty(_filterValue))
                {
                    stb.Append("\"");
                    stb.Append("Value,");
                    stb.Append(_filterValue);
                }

                if (_regExValue != null)
                {
                    stb.Append("\"");
                    stb.Append("RegEx,");
                    // A non-null but empty RegEx value is written as <EMPTY>, and Parse reads that
                    // marker back as the literal text <EMPTY>.
                    stb.Append((_regExValue.Length > 0) ? _regExValue : "<EMPTY>");
                }

                if (_filterValue2 != null)
                {
                    stb.Append("\"");
                    stb.Append("Value2,");
                    stb.Append((_filterValue2.Length > 0) ? _filterValue2 : "<EMPTY>");
                }

                // C and W are written only when true, so false and absent look the same.
                if (_isNumberFilter)
                {
                    stb.Append("\"C,TRUE");
                }

                if (_isWildCard)
                {
                    stb.Append("\"W,TRUE");
                }

                _original = stb.ToString();
                return _original;
            }
        }

        /// <summary>
        /// Later duplicate keys overwrite earlier ones. Only whole segments are trimmed, so in
        /// "Value, 5" the value keeps its leading space as " 5".
        /// </summary>
        public static ExcelStringValue Parse(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("missing value");
            }

            int count = value.Length;
            if (count == 0)
            {
                throw new ArgumentException("parse error - value must be not null, empty");
            }

            ExcelStringValue result = new ExcelStringValue();

            // The input is non-empty here, so Split returns at least one element and e[0] exists.
            string[] e = value.Split('"');
            string filterValue = null;
            int index = 0;
            while (true)
            {
                filterValue = e[index].Trim();

                switch (index)
                {
                    case 0:
                        result.FilterOperator = filterValue;
                        break;
                    default:
                        string[] tokens = filterValue.Split(',');

                        // A segment needs exactly one comma. "Value,1,2" gives three tokens and
                        // "Value" gives one, and both throw, so values cannot contain commas. An
                        // empty segment, such as after a trailing quote, also throws.
                        if (tokens.Length != 2)
                        {
                            throw new ArgumentException("badly formatted input format error");
                        }

                        // Both sides are lowercased, so keys match regardless of case, for example
                        // "VALUE" or "re".
                        string c = tokens[0].ToLowerInvariant();

                        if (c == "Value".ToLowerInvariant())
                        {
                            result.FilterValue = tokens[1];
                            break;
                        }

                        if (c == "RegEx".ToLowerInvariant()
                            || c == "RE".ToLowerInvariant())
                        {
                            result.RegExValue = tokens[1];
                            break;
                        }

                        if (c == "Value2".ToLowerInvariant())
                        {
                            result.FilterValue2 = tokens[1];
                            break;
                        }

                        if (c == "C".ToLowerInvariant())
                        {
                            // Only the text TRUE, in any case, sets the flag; any other text sets
                            // it to false.
                            result.IsNumberFilter = "TRUE".Equals(tokens[1], StringComparison.OrdinalIgnoreCase);
                            break;
                        }

                        // Keys that match none of the checks are ignored without error.
                        if (c == "W".ToLowerInvariant())
                        {
                            result.IsWildCard = "TRUE".Equals(tokens[1], StringComparison.OrdinalIgnoreCase);
                        }
                        break;
                }

                ++index;

                // The loop ends after the last quote-separated segment.
                if (index >= e.Length)
                {
                    break;
                }
                continue;
            }

            return result;
        }

        internal ExcelStringValue() { }

        /// <summary>
        /// A null operator throws, but filterValue may be null, and the optional settings stay
        /// unset.
        /// </summary>
        public ExcelStringValue(string filterOperator)
        {
            if (filterOperator == null)
            {
                throw new ArgumentNullException("invalid filterOperator");
            }

            _filterOperator = filterOperator;

        }
        public ExcelStringValue(string filterOperator,
            string filterValue)
        {
            if (filterOperator == null)
            {
                throw new ArgumentNullException("invalid filterOperator");
            }

            _filterOperator = filterOperator;
            _filterValue = filterValue;
        }

        public override string ToString()
        {
            return OriginalValue;
        }
    }
}
