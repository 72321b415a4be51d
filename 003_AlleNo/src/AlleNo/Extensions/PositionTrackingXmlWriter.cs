/*
 * Writes XML text to a TextWriter and, when tracking is on, follows line, column and line-start
 * state for each character so later output can be padded or indented to given positions. The
 * escaping helpers decide per character between a character reference, a named entity and the raw
 * character. The structural helpers wrap text in fixed delimiters, and most writers return a
 * character count. With tracking, the writer must be a StreamWriter: its base stream is sampled
 * into PositionMark snapshots, and lineStartMark is kept for RewindToLineStart, which hands it to
 * ebnjpc.
 */
using System.IO;
using System.Xml;
namespace AlleNo.Extensions
{
	internal sealed partial class PositionTrackingXmlWriter
	{
		/// <summary>
		/// When trackPosition is true, writer must be a StreamWriter, because the base-stream cast
		/// below throws otherwise.
		/// </summary>
		internal PositionTrackingXmlWriter(TextWriter writer, bool trackPosition)
		{
			this.writer = writer;
			this.trackPosition = trackPosition;
			this.Line = maflmq.lhgaqa(0);
			this.Column = maflmq.lhgaqa(0);
			this.AtLineStart = (maflmq.lhgaqa(0) != 0);
			if (this.TrackPosition)
			{
				// baseStream has to be assigned before CreateMark, since PositionMark reads
				// owner.baseStream for its position and length.
				this.baseStream = ((StreamWriter)this.Writer).BaseStream;
				this.lineStartMark = this.CreateMark();
			}
		}

		internal TextWriter Writer
		{
			get
			{
				return this.writer;
			}
		}

		internal bool TrackPosition
		{
			get
			{
				return this.trackPosition;
			}
		}

		internal int Line
		{
			get
			{
				return this.line;
			}
			private set
			{
				this.line = value;
			}
		}

		internal int Column
		{
			get
			{
				return this.column;
			}
			private set
			{
				this.column = value;
			}
		}

		internal bool AtLineStart
		{
			get
			{
				return this.atLineStart;
			}
			private set
			{
				this.atLineStart = value;
			}
		}

		/// <summary>
		/// Reached only from tracked writes. Characters at switch offsets 0 and 4 and the
		/// default-case match return early; offset 4 also moves to a new line and resets Column and
		/// AtLineStart. Offset 1 only takes a fresh line-start mark, leaving Column unchanged.
		/// Offsets 2, 3 and all other characters fall through to advance Column and set
		/// AtLineStart.
		/// </summary>
		private void UpdatePosition(char ch)
		{
			switch (ch - maflmq.lhgaqa(26))
			{
			case 0:
				this.Column = this.Column + maflmq.lhgaqa(0);
				return;
			case 1:
				this.lineStartMark = this.CreateMark();
				return;
			case 2:
			case 3:
				break;
			case 4:
				this.Line = this.Line + maflmq.lhgaqa(0);
				this.Column = maflmq.lhgaqa(0);
				this.AtLineStart = (maflmq.lhgaqa(0) != 0);
				return;
			default:
				if (ch == maflmq.lhgaqa(28))
				{
					this.Column = this.Column + maflmq.lhgaqa(0);
					return;
				}
				break;
			}
			this.Column = this.Column + maflmq.lhgaqa(0);
			this.AtLineStart = (maflmq.lhgaqa(1) != 0);
		}

		internal int WriteString(string text)
		{
			// Untracked text goes out in one call, while tracked text goes out one character at a
			// time so UpdatePosition sees each one. Both paths return text.Length rather than
			// anything reported by the writer.
			if (!this.TrackPosition)
			{
				this.Writer.Write(text);
				return text.Length;
			}
			for (int i = maflmq.lhgaqa(1); i < text.Length; i += maflmq.lhgaqa(0))
			{
				char ch = text[i];
				this.Writer.Write(ch);
				this.UpdatePosition(ch);
			}
			return text.Length;
		}

		internal int WriteChar(char ch)
		{
			this.Writer.Write(ch);
			if (this.TrackPosition)
			{
				this.UpdatePosition(ch);
			}
			return maflmq.lhgaqa(0);
		}

		internal void Flush()
		{
			this.Writer.Flush();
		}

		internal int WriteEscaped(string text)
		{
			return this.WriteEscaped(text, maflmq.lhgaqa(1) != 0, (char)maflmq.lhgaqa(48));
		}

		/// <summary>
		/// For each character, escaping starts out off and no entity is chosen; the branches below
		/// may set one or the other. The count sums the helpers' return values.
		/// </summary>
		internal int WriteEscaped(string text, bool inAttribute, char quoteChar)
		{
			int count = maflmq.lhgaqa(1);
			for (int i = maflmq.lhgaqa(1); i < text.Length; i += maflmq.lhgaqa(0))
			{
				char ch = text[i];
				bool useCharReference = maflmq.lhgaqa(1) != 0;
				string entity = null;
				if (ch < maflmq.lhgaqa(28) && ch != maflmq.lhgaqa(26) && ch != maflmq.lhgaqa(21) && ch != maflmq.lhgaqa(22))
				{
					useCharReference = (maflmq.lhgaqa(0) != 0);
				}
				else if (ch > maflmq.lhgaqa(3068))
				{
					useCharReference = (maflmq.lhgaqa(0) != 0);
				}
				else if (ch <= maflmq.lhgaqa(287))
				{
					// Inside an attribute these two characters become character references, while
					// in text content they are written raw.
					if (ch == maflmq.lhgaqa(22) || ch == maflmq.lhgaqa(21))
					{
						useCharReference = inAttribute;
					}
					else if (ch == maflmq.lhgaqa(287) && inAttribute && quoteChar == ch)
					{
						// Reached only in an attribute whose delimiter is this character; the
						// other quote kind is handled the same way below, so only the active
						// delimiter is replaced.
						entity = maflmp.lhgapx(951377);
					}
				}
				else if (ch <= maflmq.lhgaqa(41))
				{
					if (ch == maflmq.lhgaqa(40))
					{
						entity = maflmp.lhgapx(951384);
					}
					else if (ch == maflmq.lhgaqa(41) && inAttribute && quoteChar == ch)
					{
						entity = maflmp.lhgapx(951380);
					}
				}
				else if (ch == maflmq.lhgaqa(375))
				{
					entity = maflmp.lhgapx(951394);
				}
				else if (ch == maflmq.lhgaqa(328))
				{
					entity = maflmp.lhgapx(951389);
				}
				// A character reference takes precedence over a named entity if both were
				// selected.
				if (useCharReference)
				{
					count += this.WriteCharReference(ch);
				}
				else if (entity != null)
				{
					count += this.WriteEntity(entity);
				}
				else
				{
					count += this.WriteChar(ch);
				}
			}
			return count;
		}

		/// <summary>
		/// The result is name.Length plus a fixed amount, not a sum of the individual writes.
		/// </summary>
		internal int WriteEntity(string name)
		{
			this.WriteChar((char)maflmq.lhgaqa(40));
			this.WriteString(name);
			this.WriteChar((char)maflmq.lhgaqa(323));
			return name.Length + maflmq.lhgaqa(5);
		}

		internal int WriteCharReference(char ch)
		{
			int code = ch;
			// The digits come from formatting the code point with a fixed format string, and the
			// result adds their length to a fixed amount for the surrounding characters.
			string digits = code.ToString(maflmp.lhgapx(951374));
			this.WriteChar((char)maflmq.lhgaqa(40));
			this.WriteChar((char)maflmq.lhgaqa(303));
			this.WriteChar((char)maflmq.lhgaqa(332));
			this.WriteString(digits);
			this.WriteChar((char)maflmq.lhgaqa(323));
			return digits.Length + maflmq.lhgaqa(7);
		}

		/// <summary>
		/// The text between the delimiters is neither scanned nor escaped, so it is written exactly
		/// as given.
		/// </summary>
		internal int WriteCData(string text)
		{
			this.WriteString(maflmp.lhgapx(951368));
			this.WriteString(text);
			this.WriteString(maflmp.lhgapx(951362));
			return text.Length + maflmq.lhgaqa(32);
		}

		internal int WriteProcessingInstruction(string target, string data)
		{
			this.WriteString(maflmp.lhgapx(951358));
			this.WriteString(target);
			this.WriteSpace();
			this.WriteString(data);
			this.WriteString(maflmp.lhgapx(951353));
			return target.Length + data.Length + maflmq.lhgaqa(4);
		}

		internal int WriteComment(string text)
		{
			this.WriteString(maflmp.lhgapx(951348));
			this.WriteString(text);
			this.WriteString(maflmp.lhgapx(951345));
			return text.Length + maflmq.lhgaqa(19);
		}

		/// <summary>
		/// The reader must be positioned on an attribute. Its own quote character is kept only if
		/// it is one of the two accepted values; otherwise the first value is used, and the same
		/// quote opens and closes the value.
		/// </summary>
		internal int WriteAttributeValue(XmlTextReader reader)
		{
			int count = maflmq.lhgaqa(1);
			char quote = reader.QuoteChar;
			if (quote != maflmq.lhgaqa(287) && quote != maflmq.lhgaqa(41))
			{
				quote = (char)maflmq.lhgaqa(287);
			}
			count += this.WriteChar(quote);
			while (reader.ReadAttributeValue())
			{
				// Text nodes are escaped in attribute mode against the chosen quote, and any other
				// node is written back as an entity reference using reader.Name.
				if ((int)reader.NodeType == maflmq.lhgaqa(6))
				{
					count += this.WriteEscaped(reader.Value, maflmq.lhgaqa(0) != 0, quote);
				}
				else
				{
					count += this.WriteEntity(reader.Name);
				}
			}
			count += this.WriteChar(quote);
			return count;
		}

		internal int PadWithSeparator(int fromLine, int fromColumn, int toLine, int toColumn)
		{
			int count = this.Pad(fromLine, fromColumn, toLine, toColumn);
			// If Pad wrote nothing, a single space is added so adjacent output stays separated.
			if (count == 0)
			{
				count += this.WriteSpace();
			}
			return count;
		}

		/// <summary>
		/// Emits a newline per line of difference, moving fromColumn back to the line-start value
		/// each time, then passes the remaining column gap to ebnjoy.
		/// </summary>
		internal int Pad(int fromLine, int fromColumn, int toLine, int toColumn)
		{
			int count = maflmq.lhgaqa(1);
			while (fromLine < toLine)
			{
				fromLine += maflmq.lhgaqa(0);
				count += this.WriteNewLine();
				fromColumn = maflmq.lhgaqa(0);
			}
			count += this.ebnjoy(toColumn - fromColumn);
			return count;
		}

		internal int WriteIndent(int startColumn, int level, int indentSize, bool newLine)
		{
			int count = maflmq.lhgaqa(1);
			if (newLine)
			{
				count += this.WriteNewLine();
			}
			// The padding width is derived from startColumn, adjusted by a fixed amount, plus
			// level times indentSize.
			count += this.ebnjoy(startColumn - maflmq.lhgaqa(0) + level * indentSize);
			return count;
		}

		internal int PadToColumn(int targetColumn)
		{
			if (targetColumn <= maflmq.lhgaqa(1))
			{
				return maflmq.lhgaqa(1);
			}
			// When the target lies behind the current column at line start, output rewinds to the
			// line-start mark first, so padding is computed from the restored Column.
			if (targetColumn - this.Column < maflmq.lhgaqa(1) && this.AtLineStart)
			{
				this.RewindToLineStart();
			}
			return this.ebnjoy(targetColumn - this.Column);
		}

		internal int WriteNewLine()
		{
			return this.WriteString(maflmp.lhgapx(951341));
		}

		internal int WriteSpace()
		{
			return this.WriteChar((char)maflmq.lhgaqa(28));
		}

		internal void RewindToLineStart()
		{
			this.ebnjpc(this.lineStartMark);
		}

		internal object CreateMark()
		{
			return new PositionTrackingXmlWriter.PositionMark(this);
		}

		static PositionTrackingXmlWriter()
		{
			// Builds three cached strings that repeat one character, each with a different fixed
			// length.
			PositionTrackingXmlWriter.largeIndent = new string((char)maflmq.lhgaqa(28), maflmq.lhgaqa(8));
			PositionTrackingXmlWriter.mediumIndent = new string((char)maflmq.lhgaqa(28), maflmq.lhgaqa(7));
			PositionTrackingXmlWriter.smallIndent = new string((char)maflmq.lhgaqa(28), maflmq.lhgaqa(5));
		}

		private const char Space = ' ';

		private const string NewLine = "\r\n";

		private static readonly string largeIndent;

		private static readonly string mediumIndent;

		private static readonly string smallIndent;

		private readonly Stream baseStream;

		/// <summary>
		/// Holds a PositionMark, refreshed in the constructor and by UpdatePosition.
		/// </summary>
		private object lineStartMark;

		private readonly TextWriter writer;

		private readonly bool trackPosition;

		private int line;

		private int column;

		private bool atLineStart;

		/// <summary>
		/// A snapshot of the owner's line state and its base stream's position and length.
		/// </summary>
		private sealed class PositionMark
		{
			internal PositionMark(PositionTrackingXmlWriter owner)
			{
				// The text writer is flushed before the stream is read, so buffered characters are
				// counted in Position and Length.
				owner.Flush();
				this.Line = owner.Line;
				this.Column = owner.Column;
				this.AtLineStart = owner.AtLineStart;
				owner.baseStream.Flush();
				this.Position = owner.baseStream.Position;
				this.Length = owner.baseStream.Length;
			}

			internal readonly bool AtLineStart;

			internal readonly int Line;

			internal readonly int Column;

			internal readonly long Length;

			internal readonly long Position;
		}
	}
}
