/*
 * Writes XML text to a TextWriter, escaping text and attribute values, writing raw sections, and
 * laying out output with newlines and space padding. When position tracking is on, every character
 * goes through TrackChar, which keeps a line and column count and takes a snapshot of the
 * underlying stream after each '\n'. PadToColumn uses that snapshot: if the current line holds
 * only whitespace and is already past the target column, the writer truncates the stream back to
 * the start of the line and pads again. All write methods return the number of characters they
 * report as written, so callers can add the results together.
 */
namespace IronXL.Extensions
{
    using System.Globalization;
    using System.IO;
    using System.Xml;

    sealed partial class XlsxWriter
    {
        const char Space = ' ';
        const string NewLine = "\r\n";

        static readonly string LargePadding;
        static readonly string MediumPadding;
        static readonly string SmallPadding;

        readonly Stream baseStream;
        /// <summary>
        /// Snapshot of the writer and stream state. It is taken at construction and replaced after
        /// each '\n' while tracking, so it marks the start of the current line.
        /// </summary>
        object baseStreamMemento;
        readonly TextWriter pTextWriter;
        readonly bool trackPosition;
        int line;
        int column;
        /// <summary>
        /// Stays true while the current line holds only spaces or tabs, which is the condition
        /// PadToColumn needs before it may roll back.
        /// </summary>
        bool atLineStart;

        static XlsxWriter()
        {
            LargePadding = new string(Space, yexryu.qobowp(12));
            MediumPadding = new string(Space, yexryu.qobowp(5));
            SmallPadding = new string(Space, yexryu.qobowp(3));
        }

        internal XlsxWriter(TextWriter w, bool trackPos)
        {
            pTextWriter = w;
            trackPosition = trackPos;
            Line = 1;
            Column = 1;
            AtLineStart = true;
            // Tracking needs w to be a StreamWriter, or the cast throws InvalidCastException. The
            // stream must also be seekable for RestoreMemento to work.
            if (trackPosition)
            {
                baseStream = ((StreamWriter)OriginalTextWriter).BaseStream;
                baseStreamMemento = CreateMemento();
            }
        }

        internal TextWriter OriginalTextWriter
        {
            get { return pTextWriter; }
        }

        internal bool TrackPosition
        {
            get { return trackPosition; }
        }

        internal int Line
        {
            get { return line; }
            private set { line = value; }
        }

        internal int Column
        {
            get { return column; }
            private set { column = value; }
        }

        internal bool AtLineStart
        {
            get { return atLineStart; }
            private set { atLineStart = value; }
        }

        void TrackChar(char ch)
        {
            // Only '\r' advances Line and resets Column, so line counting relies on "\r" line
            // breaks. '\n' only records a snapshot, and because it follows '\r', the snapshot
            // holds Column 1 and AtLineStart true.
            switch (ch)
            {
                case '\t':
                case Space:
                    Column++;
                    return;
                case '\n':
                    baseStreamMemento = CreateMemento();
                    return;
                case '\r':
                    Line++;
                    Column = 1;
                    AtLineStart = true;
                    return;
                default:
                    Column++;
                    AtLineStart = false;
                    return;
            }
        }

        internal int WriteRaw(string value)
        {
            // Writes one character at a time when tracking so that TrackChar sees every character.
            // The return value is value.Length in both branches.
            if (TrackPosition)
            {
                for (int i = 0; i < value.Length; i++)
                {
                    char ch = value[i];
                    OriginalTextWriter.Write(ch);
                    TrackChar(ch);
                }
            }
            else
            {
                OriginalTextWriter.Write(value);
            }

            return value.Length;
        }

        internal int WriteChar(char ch)
        {
            TextWriter w = OriginalTextWriter;
            w.Write(ch);
            if (TrackPosition) TrackChar(ch);
            return 1;
        }

        internal void Flush()
        {
            OriginalTextWriter.Flush();
        }

        internal int WriteText(string str)
        {
            return WriteEscaped(str, false, '"');
        }

        internal int WriteEscaped(string text, bool isAttribute, char quoteChar)
        {
            var totalCharWritten = 0;
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                bool asCharRef = false;
                string entity = null;

                // Control characters below space, other than tab, LF and CR, are always written as
                // character references.
                if (ch < Space && ch != '\t' && ch != '\n' && ch != '\r')
                {
                    asCharRef = true;
                }
                else
                {
                    switch (ch)
                    {
                        case '\n':
                        case '\r':
                            // Line breaks are kept as they are in text content but turned into
                            // references inside attributes.
                            asCharRef = isAttribute;
                            break;
                        case '"':
                            // A quote is replaced only when it matches the attribute's delimiter,
                            // so the other quote kind passes through unchanged.
                            if (isAttribute && quoteChar == ch)
                            {
                                entity = yexryt.qobowp(574674);
                            }
                            break;
                        case '&':
                            entity = yexryt.qobowp(574683);
                            break;
                        case '\'':
                            if (isAttribute && quoteChar == ch)
                            {
                                entity = yexryt.qobowp(574679);
                            }
                            break;
                        case '<':
                            entity = yexryt.qobowp(574685);
                            break;
                        case '>':
                            entity = yexryt.qobowp(574686);
                            break;
                    }
                }

                // A character reference takes precedence over an entity, and unescaped characters
                // are written directly.
                if (asCharRef)
                {
                    totalCharWritten += WriteCharRef(ch);
                }
                else if (entity != null)
                {
                    totalCharWritten += tllihx(entity);
                }
                else
                {
                    totalCharWritten += WriteChar(ch);
                }
            }

            return totalCharWritten;
        }

        internal int WriteCharRef(char ch)
        {
            // Formatted with InvariantCulture so the digits don't depend on the thread's culture.
            int number = ch;
            string hex = number.ToString(yexryt.qobowp(574697), CultureInfo.InvariantCulture);
            WriteChar('&');
            WriteChar('#');
            WriteChar('x');
            WriteRaw(hex);
            WriteChar(';');
            return hex.Length + yexryu.qobowp(5);
        }

        /// <summary>
        /// The text is written raw without escaping. The returned count is text.Length plus a
        /// constant for the two markers.
        /// </summary>
        internal int WriteSection(string text)
        {
            WriteRaw(yexryt.qobowp(574699));
            WriteRaw(text);
            WriteRaw(yexryt.qobowp(574717));
            return text.Length + yexryu.qobowp(13);
        }

        /// <summary>
        /// Works like WriteSection with different markers, and the text is also not escaped.
        /// </summary>
        internal int WriteBlock(string text)
        {
            WriteRaw(yexryt.qobowp(574711));
            WriteRaw(text);
            WriteRaw(yexryt.qobowp(574706));
            return text.Length + yexryu.qobowp(8);
        }

        /// <summary>
        /// The reader must be positioned on an attribute. On return it has consumed that
        /// attribute's value nodes.
        /// </summary>
        internal int WriteAttributeValue(XmlTextReader att)
        {
            var customTotalChars = 0;
            char quoteChar = att.QuoteChar;
            // Any quote character other than ' or " falls back to a double quote, and the same
            // character closes the value.
            if (quoteChar != '"' && quoteChar != '\'')
            {
                quoteChar = '"';
            }

            customTotalChars += WriteChar(quoteChar);
            while (att.ReadAttributeValue())
            {
                // Text parts are escaped against the chosen quote. Other value nodes, such as
                // entity references, are passed to tllihx by name.
                if (att.NodeType == XmlNodeType.Text)
                {
                    customTotalChars += WriteEscaped(att.Value, true, quoteChar);
                }
                else
                {
                    customTotalChars += tllihx(att.Name);
                }
            }
            customTotalChars += WriteChar(quoteChar);
            return customTotalChars;
        }

        /// <summary>
        /// Example: moving from (3,10) to (5,4) writes two newlines and then 3 spaces. Moving from
        /// (3,10) to (3,4) writes nothing in WriteLinesAndPadding, so a single space is written to
        /// keep tokens apart.
        /// </summary>
        internal int MoveTo(int fromLine, int fromColumn, int toLine, int toColumn)
        {
            int charsWritten = WriteLinesAndPadding(fromLine, fromColumn, toLine, toColumn);
            if (charsWritten != 0)
            {
                return charsWritten;
            }
            charsWritten += WriteSpace();
            return charsWritten;
        }

        internal int WriteLinesAndPadding(int fromLine, int fromColumn, int toLine, int toColumn)
        {
            int charsWritten = 0;
            // Each newline resets the starting column to 1, so the padding is measured from the
            // start of the target line.
            for (; fromLine < toLine; fromLine++)
            {
                charsWritten += WriteNewLine();
                fromColumn = 1;
            }
            charsWritten += WritePadding(toColumn - fromColumn);

            return charsWritten;
        }

        internal int WriteIndent(int baseColumn, int level, int indentSize, bool newLine)
        {
            int charsWritten = 0;
            if (newLine)
            {
                charsWritten += WriteNewLine();
            }
            // Example: baseColumn 1, level 2 and indentSize 4 give 0 + 8 = 8 spaces.
            int len = baseColumn - 1 + level * indentSize;
            charsWritten += WritePadding(len);
            return charsWritten;
        }

        internal int PadToColumn(int targetColumn)
        {
            if (targetColumn <= 0)
            {
                return 0;
            }

            // If the line is already past the target and holds only whitespace, the writer rolls
            // back to the line start and pads again. Example: Column 9 and target 5 roll back to
            // Column 1, then 4 spaces are written.
            if (targetColumn - Column < 0 && AtLineStart)
            {
                Rollback();
            }
            // A negative result after the check is ignored by WritePadding, so a non-whitespace
            // line past the target gets no padding.
            return WritePadding(targetColumn - Column);
        }

        internal int WriteNewLine()
        {
            return WriteRaw(yexryt.qobowp(574606));
        }

        internal int WritePadding(int count)
        {
            int remaining = count;
            // Writes the largest padding block that still fits, then smaller ones, and finishes
            // with single spaces.
            while (remaining > 0)
            {
                if (remaining >= LargePadding.Length)
                {
                    WriteRaw(LargePadding);
                    remaining -= LargePadding.Length;
                }
                else if (remaining >= MediumPadding.Length)
                {
                    WriteRaw(MediumPadding);
                    remaining -= MediumPadding.Length;
                }
                else if (remaining >= SmallPadding.Length)
                {
                    WriteRaw(SmallPadding);
                    remaining -= SmallPadding.Length;
                }
                else
                {
                    WriteChar(Space);
                    remaining--;
                }
            }

            // A zero or negative count writes nothing and reports 0.
            return count <= 0 ? 0 : count;
        }

        internal int WriteSpace()
        {
            return WriteChar(Space);
        }

        /// <summary>
        /// Only valid while tracking, because baseStream is set only in that mode.
        /// </summary>
        internal void Rollback()
        {
            RestoreMemento(baseStreamMemento);
        }

        internal object CreateMemento()
        {
            return new Memento(this);
        }

        internal void RestoreMemento(object memento)
        {
            Memento state = (Memento)memento;
            // Flushes first so that buffered text reaches the stream before SetLength truncates
            // it. Otherwise buffered text could be written after the truncation.
            Flush();
            Line = state.Line;
            Column = state.Column;
            AtLineStart = state.AtLineStart;
            // Seeking and then setting the length discards everything written after the snapshot.
            baseStream.Seek(state.Position, SeekOrigin.Begin);
            baseStream.SetLength(state.Length);
            baseStream.Flush();
        }

        /// <summary>
        /// Holds the tracked counters together with the stream's position and length at the moment
        /// of capture.
        /// </summary>
        class Memento
        {
            internal readonly bool AtLineStart;
            internal readonly int Line;
            internal readonly int Column;
            internal readonly long Length;
            internal readonly long Position;

            internal Memento(XlsxWriter writer)
            {
                // Both the TextWriter and the stream are flushed so that Position and Length
                // include all text written so far.
                writer.Flush();
                Line = writer.Line;
                Column = writer.Column;
                AtLineStart = writer.AtLineStart;
                writer.baseStream.Flush();
                Position = writer.baseStream.Position;
                Length = writer.baseStream.Length;
            }
        }
    }
}
