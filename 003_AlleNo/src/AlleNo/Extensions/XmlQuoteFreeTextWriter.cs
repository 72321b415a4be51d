/*
 * Writes XML text to a TextWriter, turning markup and non-ASCII characters into entity or
 * hexadecimal references, and can also track the current line, column and whether the line holds
 * only whitespace. Every write method returns the number of characters it emitted, so callers can
 * add the results up. Layout helpers reach a target line and column by writing newlines and
 * spaces. When tracking is on, each line feed records a checkpoint of the stream position and
 * counters. PadToColumn can rewind to that checkpoint, cutting off a blank line's whitespace so
 * the line can be padded to a smaller column.
 */
using System.Globalization;
using System.IO;
using System.Xml;

namespace AlleNo.Extensions
{
    internal sealed partial class XmlQuoteFreeTextWriter
    {
        private const char S_SPACE = ' ';
        private const string S_LINE_SEPARATOR = "\r\n";
        private static readonly string S_EIGHT_SPACES = new string(S_SPACE, 8);
        private static readonly string S_FOUR_SPACES = new string(S_SPACE, 4);
        private static readonly string S_TWO_SPACES = new string(S_SPACE, 2);
        /// <summary>
        /// Base stream of the writer, set only when tracking. RestoreStates seeks and truncates it,
        /// so it must support Seek and SetLength.
        /// </summary>
        private readonly Stream mOutputStream;
        /// <summary>
        /// Checkpoint from SaveStates, taken at construction and after each line feed. With "\r\n"
        /// endings it marks the start of the current line.
        /// </summary>
        private object m_SavedStates;
        private readonly TextWriter mWriter;
        private readonly bool m_TrackPosition;

        /// <summary>
        /// With trackPosition true the writer must be a StreamWriter, or the cast throws. The
        /// initial checkpoint lets PadToColumn rewind even before the first line feed.
        /// </summary>
        internal XmlQuoteFreeTextWriter(TextWriter writer, bool trackPosition)
        {
            this.mWriter = writer;
            Column = 1;
            IsBlankLine = true;
            m_TrackPosition = trackPosition;
            Line = 1;
            if (bTrackPosition)
            {
                mOutputStream = ((StreamWriter)TextWriter).BaseStream;
                m_SavedStates = this.SaveStates();
            }
        }

        internal TextWriter TextWriter => this.mWriter;

        internal bool bTrackPosition => m_TrackPosition;

        internal int Line { get; private set; }

        internal int Column { get; private set; }

        internal bool IsBlankLine { get; private set; }

        /// <summary>
        /// A carriage return ends the line and resets the column, while a line feed only records
        /// the checkpoint. So "\r\n" counts as one line and saves state at column 1 of the next
        /// line. Tabs and spaces advance the column by one without clearing IsBlankLine.
        /// </summary>
        private void TrackChar(char ch)
        {
            switch (ch)
            {
                case '\t':
                case ' ':
                    Column++;
                    break;
                case '\n':
                    m_SavedStates = SaveStates();
                    break;
                case '\r':
                    Line++;
                    Column = 1;
                    IsBlankLine = true;
                    break;
                default:
                    Column++;
                    IsBlankLine = false;
                    break;
            }
        }

        internal int WriteString(string text)
        {
            // Tracking writes one character at a time so each one passes through TrackChar. Either
            // way the count returned is text.Length.
            if (bTrackPosition)
            {
                for (int i = 0; i < text.Length; i++)
                {
                    char c = text[i];
                    mWriter.Write(c);
                    TrackChar(c);
                }
            }
            else
            {
                mWriter.Write(text);
            }
            return text.Length;
        }

        internal int WriteChar(char ch)
        {
            TextWriter writer = this.mWriter;
            char ch2 = ch;
            writer.Write(ch2);
            if (bTrackPosition)
            {
                TrackChar(ch);
            }
            return 1;
        }

        internal void Flush()
        {
            mWriter.Flush();
        }

        internal int WriteText(string text)
        {
            return WriteEscaped(text, false, '"');
        }

        /// <summary>
        /// Returns the number of characters written, which exceeds text.Length once references are
        /// used. Tab, LF and CR pass through unchanged in text, but LF and CR become character
        /// references inside attributes. A quote mark is escaped only inside an attribute and only
        /// when it matches the delimiting quote, so ' inside "..." stays as it is.
        /// </summary>
        internal int WriteEscaped(string text, bool inAttribute, char quoteChar)
        {
            int num = 0;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                bool useCharRef = false;
                string entity = null;
                // Control characters other than tab, LF and CR, and every character above 0x7F,
                // are written as hexadecimal character references. For example, 'é' becomes
                // "&#xE9;". A surrogate pair becomes one reference to its full code point.
                if (c < ' ' && c != '\t' && c != '\n' && c != '\r')
                {
                    useCharRef = true;
                }
                else if (char.IsHighSurrogate(c) && i + 1 < text.Length && char.IsLowSurrogate(text[i + 1]))
                {
                    num += WriteCodePointRef(char.ConvertToUtf32(c, text[i + 1]));
                    // Skips the low surrogate, which is already covered by the code point
                    // reference.
                    i++;
                    continue;
                }
                else if (c > '\u007F')
                {
                    // A high surrogate with no low surrogate after it also ends up here and
                    // becomes a reference to the lone surrogate value.
                    useCharRef = true;
                }
                else
                {
                    switch (c)
                    {
                        case '\n':
                        case '\r':
                            useCharRef = inAttribute;
                            break;
                        case '"':
                            if (inAttribute && quoteChar == c)
                            {
                                entity = "quot";
                            }
                            break;
                        case '&':
                            entity = "amp";
                            break;
                        case '\'':
                            if (inAttribute && quoteChar == c)
                            {
                                entity = "apos";
                            }
                            break;
                        case '<':
                            entity = "lt";
                            break;
                        case '>':
                            entity = "gt";
                            break;
                    }
                }

                if (useCharRef)
                {
                    num += WriteCharRef(c);
                }
                else if (entity != null)
                {
                    num += WriteEntityRef(entity);
                }
                else
                {
                    num += WriteChar(c);
                }
            }
            return num;
        }

        internal int WriteEntityRef(string name)
        {
            // Returns the written length: "amp" gives "&amp;", which is 3 + 2 = 5.
            WriteChar('&');
            WriteString(name);
            WriteChar(';');
            return name.Length + 2;
        }

        internal int WriteCharRef(char ch)
        {
            WriteChar('&');
            WriteChar('#');
            string hex = ((int)ch).ToString("X", CultureInfo.InvariantCulture);
            WriteChar('x');
            WriteString(hex);
            WriteChar(';');
            // "&#x" and ";" add 4 to the hex digits. For example, 0x1F gives "&#x1F;", which is 6
            // characters.
            return hex.Length + 4;
        }

        private int WriteCodePointRef(int codePoint)
        {
            WriteChar('&');
            WriteChar('#');
            string hex = codePoint.ToString("X", CultureInfo.InvariantCulture);
            WriteChar('x');
            WriteString(hex);
            WriteChar(';');
            return hex.Length + 4;
        }

        /// <summary>
        /// Writes text between two fixed strings returned by qqytdy.bvtfwe and returns the sum of
        /// the three lengths.
        /// </summary>
        internal int WriteEnclosed(string text)
        {
            int num = WriteString(qqytdy.bvtfwe(968902));
            num += WriteString(text);
            num += WriteString(qqytdy.bvtfwe(968912));
            return num;
        }

        /// <summary>
        /// A quote character other than ' or " is replaced by ", so the opening and closing
        /// delimiters always match. Text pieces are escaped for an attribute. Any other node the
        /// reader returns, such as an entity reference, is written back as &amp;name; from its
        /// name.
        /// </summary>
        internal int WriteAttributeValue(XmlTextReader reader)
        {
            int num = 0;
            char quoteChar = reader.QuoteChar;
            if (quoteChar != '\'' && quoteChar != '"')
            {
                quoteChar = '"';
            }
            num += WriteChar(quoteChar);
            while (reader.ReadAttributeValue())
            {
                if (reader.NodeType == XmlNodeType.Text)
                {
                    num += WriteEscaped(reader.Value, true, quoteChar);
                }
                else
                {
                    num += WriteEntityRef(reader.Name);
                }
            }
            num += WriteChar(quoteChar);
            return num;
        }

        /// <summary>
        /// When MoveTo writes nothing, one space is added so tokens at the same position stay
        /// separated.
        /// </summary>
        internal int WriteSeparator(int line, int column, int targetLine, int targetColumn)
        {
            int num = MoveTo(line, column, targetLine, targetColumn);
            if (num == 0)
            {
                num += WriteSpace();
            }
            return num;
        }

        internal int MoveTo(int line, int column, int targetLine, int targetColumn)
        {
            int num = 0;
            while (line++ < targetLine)
            {
                num += WriteNewLine();
                column = 1;
            }
            num += WriteSpaces(targetColumn - column);
            return num;
        }

        /// <summary>
        /// Column is 1-based, so column 3, level 2 and indent size 4 ask for 2 + 8 = 10 spaces.
        /// </summary>
        internal int WriteIndent(int column, int level, int indentSize, bool newLine)
        {
            int num = 0;
            if (newLine)
            {
                num += WriteNewLine();
            }
            num += WriteSpaces(column - 1 + level * indentSize);
            return num;
        }

        /// <summary>
        /// Needs tracking, since it uses the tracked Column and the checkpoint. If the target lies
        /// left of the current column and the line holds only whitespace, it rewinds to the
        /// checkpoint and drops those spaces. For example, on a blank line at column 9 with target
        /// 5 and a checkpoint at column 1, it writes 4 spaces. A column of 0 or less writes
        /// nothing.
        /// </summary>
        internal int PadToColumn(int column)
        {
            if (column > 0)
            {
                if (column - Column < 0 && IsBlankLine)
                {
                    RestoreCheckpoint();
                }
                return WriteSpaces(column - Column);
            }
            return 0;
        }

        internal int WriteNewLine()
        {
            return WriteString("\r\n");
        }

        internal int WriteSpace()
        {
            return WriteChar(' ');
        }

        internal void RestoreCheckpoint()
        {
            RestoreStates(m_SavedStates);
        }

        /// <summary>
        /// The returned object is meant only for RestoreStates, which casts it back to SS.
        /// </summary>
        internal object SaveStates()
        {
            return new SS(this);
        }

        internal void RestoreStates(object obj)
        {
            SS ss = (SS)obj;
            // The writer is flushed first so buffered characters reach the stream before the seek
            // and truncation. Otherwise they would be written after the rewind.
            Flush();
            Line = ss.m_Line;
            Column = ss.m_Column;
            IsBlankLine = ss.m_IsBlankLine;
            // Seek moves back to the saved position, and SetLength cuts off everything written
            // after it.
            mOutputStream.Seek(ss.m_Position, SeekOrigin.Begin);
            mOutputStream.SetLength(ss.m_Length);
            mOutputStream.Flush();
        }

        private sealed class SS
        {
            internal readonly bool m_IsBlankLine;
            internal readonly int m_Line;
            internal readonly int m_Column;
            internal readonly long m_Length;
            internal readonly long m_Position;

            internal SS(XmlQuoteFreeTextWriter qag)
            {
                // Both the writer and the stream are flushed so Position and Length include every
                // character written so far.
                qag.Flush();
                Stream mOutputStream = qag.mOutputStream;
                mOutputStream.Flush();
                m_Position = mOutputStream.Position;
                m_IsBlankLine = qag.IsBlankLine;
                m_Length = mOutputStream.Length;
                m_Line = qag.Line;
                m_Column = qag.Column;
            }
        }
    }
}
