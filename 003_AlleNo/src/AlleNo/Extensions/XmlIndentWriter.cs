/*
 * Writes XML pieces to a wrapped TextWriter: escaped text, entity and character references,
 * comments, processing instructions, CDATA sections, attribute values copied from an
 * XmlTextReader, and runs of spaces and newlines. Most write methods return a character count,
 * which callers add up. When position tracking is on, every character goes through UpdatePosition,
 * which keeps Line, Column and IsLineBlank current. The writer also keeps a PositionSnapshot of
 * the underlying stream at a line start, so RestoreLineStart can hand it to hewbqk. Tracking casts
 * the writer to StreamWriter, so it works only with a stream-backed writer.
 */
using System.Globalization;
using System.IO;
using System.Xml;

namespace AlleNo.Extensions {
    internal sealed partial class XmlIndentWriter {

        private const char IndentChar = ' ';
        private const string NewLine = "\r\n";

        /// <summary>
        /// Fixed-length blocks of the indent character, built once in the static constructor so
        /// WriteSpaces can emit long runs in a few calls.
        /// </summary>
        private static readonly string Indent12;
        private static readonly string Indent6;
        private static readonly string Indent4;

        /// <summary>
        /// Assigned only when tracking is on; PositionSnapshot reads its Length and Position.
        /// </summary>
        private readonly Stream stream;
        /// <summary>
        /// Snapshot taken at construction and again whenever UpdatePosition meets its line-start
        /// case; RestoreLineStart passes it to hewbqk.
        /// </summary>
        private object lineStart;
        private readonly TextWriter writer;
        private readonly bool trackPosition;
        private int line;
        private int column;
        private bool isLineBlank;

        static XmlIndentWriter() {
            Indent12 = new string((char)pymsha.mckicj(31), pymsha.mckicj(12));
            Indent4 = new string((char)pymsha.mckicj(31), pymsha.mckicj(4));
            Indent6 = new string((char)pymsha.mckicj(31), pymsha.mckicj(6));
        }

        internal XmlIndentWriter(TextWriter text_0, bool bool_0) {
            writer = text_0;
            trackPosition = bool_0;
            Line = pymsha.mckicj(0);
            Column = pymsha.mckicj(0);
            IsLineBlank = pymsha.mckicj(0) != 0;

            // The cast needs a StreamWriter, and the first snapshot needs stream to be assigned
            // first, so these two steps must stay in this order.
            if (TrackPosition) {
                stream = ((StreamWriter)Writer).BaseStream;
                lineStart = CreateSnapshot();
            }
        }

        internal TextWriter Writer {
            get {
                return writer;
            }
        }

        internal bool TrackPosition {
            get {
                return trackPosition;
            }
        }

        internal int Line {
            get {
                return line;
            }
            private set {
                line = value;
            }
        }

        internal int Column {
            get {
                return column;
            }
            private set {
                column = value;
            }
        }

        internal bool IsLineBlank {
            get {
                return isLineBlank;
            }
            private set {
                isLineBlank = value;
            }
        }

        /// <summary>
        /// Classifies the character by its distance from a base code. One case only advances
        /// Column, and one only retakes the line-start snapshot. One starts a new line by
        /// incrementing Line, resetting Column and setting the blank flag. The indent character
        /// advances Column and leaves the blank flag alone; every other character also advances
        /// Column and updates IsLineBlank.
        /// </summary>
        private void UpdatePosition(char char_0) {
            int offset = char_0 - pymsha.mckicj(29);
            switch (offset) {
                case 0:
                    Column += pymsha.mckicj(0);
                    return;
                case 1:
                    lineStart = CreateSnapshot();
                    return;
                case 2:
                case 3:
                    break;
                case 4:
                    IsLineBlank = pymsha.mckicj(0) != 0;
                    Line += pymsha.mckicj(0);
                    Column = pymsha.mckicj(0);
                    return;
                default:
                    if (char_0 == pymsha.mckicj(31)) {
                        Column += pymsha.mckicj(0);
                        return;
                    }

                    break;
            }

            IsLineBlank = pymsha.mckicj(1) != 0;
            Column += pymsha.mckicj(0);
        }

        internal int Write(string string_0) {
            // When tracking, the string is written one character at a time so that each character
            // updates the position.
            if (TrackPosition) {
                for (int num = pymsha.mckicj(1); num < string_0.Length; num += pymsha.mckicj(0)) {
                    char c = string_0[num];
                    Writer.Write(c);
                    UpdatePosition(c);
                }
            } else {
                Writer.Write(string_0);
            }

            // Returns the full string length in both branches, whatever the tracking setting.
            return string_0.Length;
        }

        internal int Write(char char_0) {
            Writer.Write(char_0);
            if (TrackPosition) {
                UpdatePosition(char_0);
            }

            return pymsha.mckicj(0);
        }

        internal void Flush() {
            Writer.Flush();
        }

        internal int WriteText(string string_0) {
            return WriteEscaped(string_0, pymsha.mckicj(1) != 0, (char)pymsha.mckicj(49));
        }

        /// <summary>
        /// For each character, chooses a character reference, a named entity reference or the raw
        /// character, and sums the counts these writers return. Characters below one threshold
        /// (except three listed codes) and above an upper bound always become character references.
        /// Two codes become character references only when bool_0 is set. Two further characters
        /// become entity references only when bool_0 is set and the character equals the quote
        /// char_0.
        /// </summary>
        internal int WriteEscaped(string string_0, bool bool_0, char char_0) {
            int num = pymsha.mckicj(1);
            for (int num2 = pymsha.mckicj(1); num2 < string_0.Length; num2 += pymsha.mckicj(0)) {
                char c = string_0[num2];
                bool flag = (byte)pymsha.mckicj(1) != 0;
                string text = null;
                if (c != pymsha.mckicj(29) && c < pymsha.mckicj(31) && c != pymsha.mckicj(26) && c != pymsha.mckicj(27)) {
                    flag = (byte)pymsha.mckicj(0) != 0;
                } else if (c > pymsha.mckicj(4007)) {
                    flag = (byte)pymsha.mckicj(0) != 0;
                } else if (c == pymsha.mckicj(27) || c == pymsha.mckicj(26)) {
                    flag = bool_0;
                } else if (c == pymsha.mckicj(288)) {
                    if (bool_0 && char_0 == c) {
                        text = pymsgz.mckicg(883877);
                    }
                } else if (c == pymsha.mckicj(42)) {
                    text = pymsgz.mckicg(883884);
                } else if (c == pymsha.mckicj(43)) {
                    if (bool_0 && char_0 == c) {
                        text = pymsgz.mckicg(883872);
                    }
                } else if (c == pymsha.mckicj(8)) {
                    text = pymsgz.mckicg(883894);
                } else if (c == pymsha.mckicj(329)) {
                    text = pymsgz.mckicg(883881);
                }

                // A character reference takes priority over an entity name, so each character is
                // written in exactly one form.
                if (flag) {
                    num += WriteCharacterReference(c);
                } else if (text != null) {
                    num += WriteEntityReference(text);
                } else {
                    num += Write(c);
                }
            }

            return num;
        }

        internal int WriteEntityReference(string string_0) {
            Write((char)pymsha.mckicj(42));
            Write(string_0);
            Write((char)pymsha.mckicj(324));
            // Counts the name plus a fixed number of delimiter characters; the counts returned by
            // the individual Write calls are not used.
            return string_0.Length + pymsha.mckicj(4);
        }

        internal int WriteCharacterReference(char char_0) {
            int code = char_0;
            // Formats the code with the invariant culture, so the digits do not depend on the
            // current locale.
            string string_ = code.ToString(pymsgz.mckicg(883866), CultureInfo.InvariantCulture);
            Write((char)pymsha.mckicj(42));
            Write((char)pymsha.mckicj(304));
            Write((char)pymsha.mckicj(333));
            Write(string_);
            Write((char)pymsha.mckicj(324));
            return string_.Length + pymsha.mckicj(6);
        }

        internal int WriteComment(string string_0) {
            Write(pymsgz.mckicg(883868));
            Write(string_0);
            Write(pymsgz.mckicg(883862));
            return string_0.Length + pymsha.mckicj(13);
        }

        internal int WriteProcessingInstruction(string string_0, string string_1) {
            Write(pymsgz.mckicg(883850));
            Write(string_0);
            WriteSpace();
            Write(string_1);
            Write(pymsgz.mckicg(883853));
            return string_0.Length + string_1.Length + pymsha.mckicj(3);
        }

        internal int WriteCData(string string_0) {
            Write(pymsgz.mckicg(883840));
            Write(string_0);
            Write(pymsgz.mckicg(883845));
            return string_0.Length + pymsha.mckicj(23);
        }

        /// <summary>
        /// Reuses the reader's quote character when it is one of the two accepted values and
        /// otherwise falls back to one of them. It then copies the attribute's child nodes between
        /// the two quotes. Nodes of the matched NodeType are escaped in attribute mode against that
        /// quote; all other nodes are written as entity references using the node's Name.
        /// </summary>
        internal int WriteAttributeValue(XmlTextReader xmlTextReader_0) {
            char char_ = xmlTextReader_0.QuoteChar;
            if (char_ != pymsha.mckicj(43) && char_ != pymsha.mckicj(288)) {
                char_ = (char)pymsha.mckicj(288);
            }

            int num3 = pymsha.mckicj(1);
            num3 += Write(char_);
            while (xmlTextReader_0.ReadAttributeValue()) {
                if ((int)xmlTextReader_0.NodeType == pymsha.mckicj(5)) {
                    num3 += WriteEscaped(xmlTextReader_0.Value, pymsha.mckicj(0) != 0, char_);
                } else {
                    num3 += WriteEntityReference(xmlTextReader_0.Name);
                }
            }

            num3 += Write(char_);
            return num3;
        }

        /// <summary>
        /// Writes a single space only when the gap returned a count of zero, so adjacent tokens
        /// still end up separated.
        /// </summary>
        internal int WriteGapOrSpace(int int_0, int int_1, int int_2, int int_3) {
            int num = WriteGap(int_0, int_1, int_2, int_3);
            if (num == 0) {
                num += WriteSpace();
            }

            return num;
        }

        /// <summary>
        /// Writes one newline for each step from int_0 up to int_2. After any newline, the starting
        /// column int_1 is reset, so the spaces then bring the output from the new line's start to
        /// int_3.
        /// </summary>
        internal int WriteGap(int int_0, int int_1, int int_2, int int_3) {
            int num = pymsha.mckicj(1);
            for (; int_0 < int_2; int_0 += pymsha.mckicj(0)) {
                num += WriteNewLine();
                int_1 = pymsha.mckicj(0);
            }

            num += WriteSpaces(int_3 - int_1);
            return num;
        }

        /// <summary>
        /// The space count is int_0 adjusted by a fixed amount, plus the product of int_1 and
        /// int_2; the newline is written first only when bool_0 is set.
        /// </summary>
        internal int WriteIndent(int int_0, int int_1, int int_2, bool bool_0) {
            int num = pymsha.mckicj(1);
            if (bool_0) {
                num += WriteNewLine();
            }

            int i = int_0 - pymsha.mckicj(0) + int_1 * int_2;
            num += WriteSpaces(i);
            return num;
        }

        /// <summary>
        /// Relies on Column, which only changes when tracking is on.
        /// </summary>
        internal int IndentToColumn(int int_0) {
            if (int_0 <= pymsha.mckicj(1)) {
                return pymsha.mckicj(1);
            }

            int remaining = int_0 - Column;
            // If the target is not ahead of the current column and the line holds only
            // indentation, the line is rewound to its saved start. The difference is then
            // recomputed from the restored Column, which is why it is not reused from remaining.
            if (remaining < pymsha.mckicj(1) && IsLineBlank) {
                RestoreLineStart();
            }

            return WriteSpaces(int_0 - Column);
        }

        internal int WriteNewLine() {
            return Write(pymsgz.mckicg(884089));
        }

        /// <summary>
        /// Greedily subtracts the largest precomputed block that still fits and finishes with
        /// single characters. Counts at or below the loop's threshold write nothing and return the
        /// threshold value instead of int_0.
        /// </summary>
        internal int WriteSpaces(int int_0) {
            int num = int_0;
            while (num > pymsha.mckicj(1)) {
                if (num >= pymsha.mckicj(12)) {
                    Write(Indent12);
                    num -= pymsha.mckicj(12);
                } else if (num >= pymsha.mckicj(6)) {
                    Write(Indent6);
                    num -= pymsha.mckicj(6);
                } else if (num >= pymsha.mckicj(4)) {
                    Write(Indent4);
                    num -= pymsha.mckicj(4);
                } else {
                    Write((char)pymsha.mckicj(31));
                    num -= pymsha.mckicj(0);
                }
            }

            if (int_0 <= pymsha.mckicj(1)) {
                return pymsha.mckicj(1);
            }

            return int_0;
        }

        internal int WriteSpace() {
            return Write((char)pymsha.mckicj(31));
        }

        internal void RestoreLineStart() {
            hewbqk(lineStart);
        }

        internal object CreateSnapshot() {
            return new PositionSnapshot(this);
        }

        /// <summary>
        /// Holds the writer's line, column and blank-line state, plus the stream's length and
        /// position, at the moment the snapshot was taken.
        /// </summary>
        private class PositionSnapshot {
            internal readonly bool IsLineBlank;
            internal readonly int Line;
            internal readonly int Column;
            internal readonly long Length;
            internal readonly long Position;

            internal PositionSnapshot(XmlIndentWriter owner) {
                // Flushes the text writer before reading Length and Position, so that buffered
                // characters are included in the stream values.
                owner.Flush();
                Column = owner.Column;
                IsLineBlank = owner.IsLineBlank;
                Line = owner.Line;
                Length = owner.stream.Length;
                Position = owner.stream.Position;
                owner.stream.Flush();
            }
        }
    }
}
