using System;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Collections.Generic;

namespace IronXL.Extensions
{
	/// <summary>
	/// Writes out values as JSON-style text.
	/// </summary>
	sealed partial class JsonTextWriter
	{
		private int level;

		private StringBuilder builder = new StringBuilder();
		private string newLineText;
		private bool indented;
		private int indentSize = 1;

		public JsonTextWriter()
		{
			this.NewLineText = Environment.NewLine;
		}

		/// <summary>
		/// Text written at the start of each new line.
		/// </summary>
		public string NewLineText
		{
			get
			{
				return this.newLineText;
			}
			set
			{
				this.newLineText = value;
			}
		}

		/// <summary>
		/// True to write each member and item on its own indented line.
		/// </summary>
		public bool Indented
		{
			get
			{
				return this.indented;
			}
			set
			{
				this.indented = value;
			}
		}

		/// <summary>
		/// Number of spaces to indent for each level.
		/// </summary>
		public int IndentSize
		{
			get
			{
				return this.indentSize;
			}
			set
			{
				this.indentSize = value;
			}
		}

		public override string ToString()
		{
			return this.builder.ToString();
		}

		public void WriteObject(hknyzh obj)
		{
			if (obj.kqcmaj.Count == 0)
			{
				builder.Append("null");
				return;
			}

			builder.Append('{');
			level++;
			for (var i = 0; i < obj.kqcmaj.Count; i++)
			{
				if (i > 0)
					builder.Append(',');

				var parameter = obj.kqcmaj[i];

				if (Indented)
					WriteNewLine();

				WriteParameter(parameter);
			}
			level--;

			if (Indented)
				WriteNewLine();

			builder.Append('}');
		}

		/// <summary>
		/// Writes out the specific JSON type.
		/// </summary>
		/// <param name="type">The JSON type to write out.</param>
		public void WriteType(hknyzg type)
		{
			WriteArray(type.ixkamo);
		}

		/// <summary>
		/// Writes out the specific JSON parameter.
		/// </summary>
		/// <param name="parameter">The JSON parameter to write out.</param>
		public void WriteParameter(hknyzf parameter)
		{
			WriteMember(parameter.miishj, parameter.miishk);
		}
		/// <summary>
		/// Writes out the specific member name and value.
		/// </summary>
		/// <param name="name">The member name.</param>
		/// <param name="value">The value.</param>
		public void WriteMember(string name, object value)
		{
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}

			WriteName(name);

			builder.Append('=');
			if (Indented)
				builder.Append(' ');

			xrfbar(value);
		}

		private void WriteDictionary(IDictionary dictionary)
		{
			if (dictionary.Count == 0)
			{
				builder.Append("null");
				return;
			}

			builder.Append('{');
			level++;
			var i = 0;
			foreach (DictionaryEntry ent in dictionary)
			{
				if (ent.Key is string == false)
					continue;

				if (i++ > 0)
					builder.Append(',');

				if (Indented)
					WriteNewLine();

				WriteMember((string)ent.Key, ent.Value);
			}
			level--;

			if (Indented)
				WriteNewLine();

			builder.Append('}');
		}

		private void WriteArray(IEnumerable items)
		{
			builder.Append('['); // open

			level++;
			var i = 0;
			foreach (var val in items)
			{
				if (i++ > 0)
					builder.Append(',');

				if (Indented)
					WriteNewLine();

				xrfbar(val);
			}
			level--;

			if (Indented && i != 0)
			{
				WriteNewLine();
			}
			builder.Append(']'); // close
		}

		private void WriteName(string name)
		{
			builder.Append('"');
			{
				builder.Append(name);
			}
			builder.Append('"');
		}

		private void WriteString(string text)
		{
			builder.Append('"');
			WriteEscaped(text);
			builder.Append('"');
		}

		private void WriteEscaped(string text)
		{
			for (var a = 0; a < text.Length; a++)
			{
				char c = text[a];
				switch (c)
				{
					case '\t':
						builder.Append(@"\t");
						break;
					case '\r':
						builder.Append(@"\r");
						break;
					case '\n':
						builder.Append(@"\n");
						break;
					case '"':
					case '\\':
						builder.Append('\\');
						builder.Append(c);
						break;
					default:
						if (c >= 0x20)
							builder.Append(c);
						else
						{
							builder.Append(@"\u");
							builder.Append(((int)c).ToString("X4", CultureInfo.InvariantCulture));
						}
						break;
				}
			}
		}
		private void WriteNewLine()
		{
			WriteLineStart();
			WriteIndent();
		}
		private void WriteIndent()
		{
			builder.Append(new string(' ', level * IndentSize));
		}
		private void WriteLineStart()
		{
			builder.Append(NewLineText);
		}
		/// <summary>
		/// Converts a DateTime in universal time to text.
		/// </summary>
		/// <param name="value">The DateTime to convert.</param>
		public static string FormatDateTime(DateTime value)
		{
			return value.ToUniversalTime().ToString("G");
		}

		/// <summary>
		/// Converts a TimeSpan to text.
		/// </summary>
		/// <param name="value">The TimeSpan to convert.</param>
		internal static string FormatTimeSpan(TimeSpan value)
		{
			return value.ToString();
		}
	}
}
