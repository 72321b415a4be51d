/*
 * Builds display strings from fields of an ldygwm value, or from plain names and coordinates, by
 * joining them with constant text. The optional priorText is appended after a separator only when
 * it is neither null nor empty. TrimSuffix and EnsureSuffix normalise name parts before they are
 * joined.
 */
namespace AlleNo.Extensions
{
    internal static class NameExtensions
    {
        public static string ToTypeString(ldygwm name)
        {
            // ynbmgr and ynbmgv both pass through EnsureSuffix, so each ends with the suffix
            // markers unless it is null or empty.
            return $"{ldygyk.efufkr(31744)}{name.ynbmgq}{ldygyk.efufkr(31779)}{EnsureSuffix(name.ynbmgr)}{ldygyk.efufkr(29456)}{EnsureSuffix(name.ynbmgv)}";
        }

        public static string ToWorkSheetTypeString(ldygwm name, string priorText = null)
        {
            // Upper-cases ynbmgq and trims one trailing marker from ynbmgy, whereas the other
            // builders add markers.
            string text = $"{ldygyk.efufkr(29530)}{name.ynbmgq.ToUpper()}{ldygyk.efufkr(29245)}{TrimSuffix(name.ynbmgy)}{ldygyk.efufkr(29429)}";
            if (!string.IsNullOrEmpty(priorText))
            {
                text += $"{ldygyk.efufkr(28971)}{priorText}";
            }
            return text;
        }

        public static string ToRangeTypeString(ldygwm name, string priorText = null)
        {
            string text = $"{ldygyk.efufkr(29001)}{name.ynbmgq}{ldygyk.efufkr(29179)}{EnsureSuffix(name.ynbmgr)}{ldygyk.efufkr(28724)}";
            if (!string.IsNullOrEmpty(priorText))
            {
                text += $"{ldygyk.efufkr(28814)}{priorText}";
            }
            return text;
        }

        public static string ToCellTypeString(ldygwm cell, string priorText = null)
        {
            string text = $"{cell.ynbmgq}{ldygyk.efufkr(28803)}{EnsureSuffix(cell.ynbmgr)}";
            if (!string.IsNullOrEmpty(priorText))
            {
                text += $"{ldygyk.efufkr(30217)}{priorText}";
            }
            return text;
        }

        public static string ToNamedRangeTypeString(string name, int index, string rangeName, string priorText = null)
        {
            // index is formatted through its own format string before being placed between name
            // and rangeName.
            string text = $"{ldygyk.efufkr(30220)}{name}{ldygyk.efufkr(30253)}{string.Format(ldygyk.efufkr(30280), index)}{ldygyk.efufkr(30306)}{rangeName}{ldygyk.efufkr(30428)}";
            if (!string.IsNullOrEmpty(priorText))
            {
                text += $"{ldygyk.efufkr(30108)}{priorText}";
            }
            return text;
        }

        public static string ToBooleanTypeString(bool? result = default(bool?))
        {
            // Only null gets the first text; true and false both return the second.
            if (result == null)
            {
                return ldygyk.efufkr(30087);
            }
            return ldygyk.efufkr(30185);
        }

        public static string ToRangeTypeString(string location, string name)
        {
            return $"{ldygyk.efufkr(29932)}{name}{ldygyk.efufkr(27200)}{location}{ldygyk.efufkr(27241)}";
        }

        public static string ToRangeTypeString(int row, int column)
        {
            // row and column are filled into a single format string, in that order.
            return $"{ldygyk.efufkr(27371)}{string.Format(ldygyk.efufkr(26976), row, column)}{ldygyk.efufkr(27041)}";
        }

        private static string TrimSuffix(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return string.Empty;
            }

            // Removes just the final character when the input ends with the marker; earlier
            // occurrences stay.
            if (input.EndsWith(ldygyk.efufkr(28106)))
            {
                input = input.Substring(0, input.Length - 1);
            }

            return input;
        }

        private static string EnsureSuffix(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return string.Empty;
            }

            // Input that already contains the outer marker is returned as is. Otherwise the inner
            // marker is added if missing and the outer one appended, so repeated calls do not
            // stack suffixes.
            if (!input.Contains(ldygyk.efufkr(27752)))
            {
                if (!input.EndsWith(ldygyk.efufkr(27795)))
                {
                    input += ldygyk.efufkr(27795);
                }

                input += ldygyk.efufkr(27752);
            }

            return input;
        }
    }
}
