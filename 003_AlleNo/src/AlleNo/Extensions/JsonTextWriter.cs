/*
 * Serializes objects, arrays, dictionaries, property pairs and strings into JSON text appended to
 * the shared buffer. Containers open with a bracket and raise indentLevel. Each member after the
 * first is preceded by a comma, and when Indented every member also gets a new line plus indent.
 * The level is then lowered so the closing bracket lines up with its opener. Property values and
 * collection items are handed to wdubuf, names are escaped character by character, and dates are
 * formatted in universal time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace AlleNo.Extensions
{
    internal sealed partial class JsonTextWriter
    {
        public void WriteObject(pymnqf obj)
        {
            // An empty property list takes a shortcut and writes a fixed literal with no line
            // break or indent.
            int count = obj.owlaim.Count;

            if (count == 0)
            {
                builder.Append(pymoah.vflain(pymsgz.mckicg(126091), pymsha.mckicj(1798)));
                return;
            }

            builder.Append('{');
            // Raised before the members so each one sits one level deeper than the brace; e.g.
            // with IndentSize 2 and an outer level of 1, members get 4 spaces.
            indentLevel++;

            for (int index = 0; index < obj.owlaim.Count; index++)
            {
                if (index != 0)
                {
                    builder.Append(',');
                }
                pymnqd property = obj.owlaim[index];
                if (Indented)
                {
                    WriteNewLineAndIndent();
                }
                WriteProperty(property);
            }

            // Lowered before the final line break so the closing brace returns to the opening
            // level.
            indentLevel--;

            if (Indented)
            {
                WriteNewLineAndIndent();
            }
            builder.Append(pymoah.vflain(pymsgz.mckicg(126082), pymsha.mckicj(1799)));
        }

        public void WriteArray(pymnqe array)
        {
            WriteCollection(array.lpstdx);
        }

        public void WriteProperty(pymnqd property)
        {
            WriteProperty(property.mavaml, property.mavamm);
        }

        /// <summary>
        /// The name is written between quotes with escaping, so a name holding a quote or
        /// backslash still yields valid JSON.
        /// </summary>
        public void WriteProperty(string name, object value)
        {
            if (name == null)
            {
                // Thrown before anything is appended, so a null name leaves the buffer unchanged.
                throw new ArgumentNullException(pymoah.vflain(pymsgz.mckicg(126086), pymsha.mckicj(1800)));
            }
            WriteEscapedString(name);
            builder.Append(':');
            if (Indented)
            {
                // Indented output separates the colon from the value by one space.
                builder.Append(' ');
            }
            wdubuf(value);
        }

        /// <summary>
        /// Writes out the given dictionary as an object, skipping entries
        /// whose key is not a string.
        /// </summary>
        /// <param name="dictionary">The dictionary to write out</param>
        private void WriteDictionary(IDictionary dictionary)
        {
            int count = dictionary.Count;

            if (count == 0)
            {
                builder.Append(pymoah.vflain(pymsgz.mckicg(126279), pymsha.mckicj(500)));
                return;
            }

            builder.Append('{');
            indentLevel++;

            // Counts only string-keyed entries, so comma placement follows the entries actually
            // written rather than those enumerated; e.g. keys 1, "a", "b" write "a" with no
            // leading comma and a comma before "b".
            int written = 0;

            foreach (DictionaryEntry entry in dictionary)
            {
                if (!(entry.Key is string))
                {
                    continue;
                }
                if (written++ != 0)
                {
                    builder.Append(',');
                }
                if (Indented)
                {
                    WriteNewLineAndIndent();
                }
                WriteProperty((string)entry.Key, entry.Value);
            }

            indentLevel--;

            // A non-empty dictionary whose keys are all non-strings still reaches this point,
            // producing braces with only whitespace between them when Indented.
            if (Indented)
            {
                WriteNewLineAndIndent();
            }
            builder.Append('}');
        }

        private void WriteCollection(IEnumerable collection)
        {
            // Unlike objects and dictionaries there is no empty shortcut; count also decides
            // whether a closing line break is needed.
            int count = 0;

            builder.Append('[');
            indentLevel++;

            foreach (object item in collection)
            {
                if (count++ != 0)
                {
                    builder.Append(',');
                }
                if (Indented)
                {
                    WriteNewLineAndIndent();
                }
                wdubuf(item);
            }

            indentLevel--;

            // Skipped for an empty collection so the two brackets stay adjacent.
            if (Indented && count > 0)
            {
                WriteNewLineAndIndent();
            }

            builder.Append(']');
        }

        /// <summary>
        /// Writes the value verbatim between quotes, so callers must pass text that needs no
        /// escaping or the output is not valid JSON.
        /// </summary>
        private void WriteUnescapedString(string value)
        {
            builder.Append('"');
            builder.Append(value);
            builder.Append('"');
        }

        private void WriteEscapedString(string value)
        {
            builder.Append('"');
            WriteEscapedChars(value);
            builder.Append('"');
        }

        private void WriteEscapedChars(string value)
        {
            for (int index = 0; index < value.Length; index++)
            {
                char c = value[index];

                // Quote, backslash and the character from pymsha.mckicj are written as a backslash
                // followed by the character itself.
                if (c == '"' || c == '\\' || c == (char)pymsha.mckicj(46))
                {
                    builder.Append('\\');
                    builder.Append(c);
                    continue;
                }

                switch (c)
                {
                    case '\b':
                        builder.Append(pymoah.vflain(pymsgz.mckicg(126270), pymsha.mckicj(1805)));
                        break;
                    case '\t':
                        builder.Append(pymoah.vflain(pymsgz.mckicg(126261), pymsha.mckicj(537)));
                        break;
                    case '\n':
                        builder.Append(pymoah.vflain(pymsgz.mckicg(126252), pymsha.mckicj(1806)));
                        break;
                    case '\f':
                        builder.Append(pymoah.vflain(pymsgz.mckicg(126243), pymsha.mckicj(1807)));
                        break;
                    case '\r':
                        builder.Append(pymoah.vflain(pymsgz.mckicg(126234), pymsha.mckicj(1015)));
                        break;
                    default:
                        // Remaining control characters below space are written as a fixed prefix
                        // followed by their numeric code in a set format, using invariant culture
                        // so the digits do not depend on the current culture.
                        if (c < ' ')
                        {
                            builder.Append(pymoah.vflain(pymsgz.mckicg(126225), pymsha.mckicj(1808)));
                            builder.Append(((int)c).ToString(pymoah.vflain(pymsgz.mckicg(126216), pymsha.mckicj(1809)), CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            builder.Append(c);
                        }
                        break;
                }
            }
        }

        private void WriteNewLineAndIndent()
        {
            WriteNewLine();
            WriteIndent();
        }

        private void WriteIndent()
        {
            // Indent width is indentLevel times IndentSize spaces, e.g. level 3 with size 2 gives
            // 6 spaces; a negative product makes the string constructor throw.
            builder.Append(new string(' ', indentLevel * IndentSize));
        }
        private void WriteNewLine()
        {
            builder.Append(NewLine);
        }
        /// <summary>
        /// Formats a date as universal time.
        /// </summary>
        public static string FormatDate(DateTime value)
        {
            // Local and unspecified kinds are converted from local time, while values already in
            // UTC are kept as they are.
            DateTime universal = value.ToUniversalTime();

            return universal.ToString(pymoah.vflain(pymsgz.mckicg(126223), pymsha.mckicj(1810)));
        }
        /// <summary>
        /// Get the time span as a string.
        /// </summary>
        /// <param name="value">time span</param>
        internal static string FormatTimeSpan(TimeSpan value)
        {
            // Uses the invariant constant format, e.g. one day, 2 hours, 3 minutes and 4 seconds
            // gives 1.02:03:04.
            return value.ToString();
        }
    }
}
