/*
 * Builds serialized text in one StringBuilder, which ToString returns; nothing is reset between
 * calls, so each write appends to earlier output. WriteObject, WriteDictionary and WriteEnumerable
 * each write an opening delimiter, their entries with separators between them, and a closing
 * delimiter. Property names go through WriteString and its escaping, while each value is passed on
 * to syocqx. The shared indentLevel counter is raised around a container's entries, and when
 * Indented is set it fixes how far WriteLineIndent indents each line.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Tracing;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Security.Cryptography;
namespace AlleNo.Extensions;

#nullable disable
internal sealed partial class JsonWriter
{
  /// <summary>
  /// Nesting depth. WriteIndent multiplies it by IndentSize, so depth 2 with size 4 gives 8 padding
  /// characters.
  /// </summary>
  private int indentLevel;
  private StringBuilder builder;

  public string NewLine { get; set; }

  public bool Indented { get; set; }

  public int IndentSize { get; set; }

  public JsonWriter()
  {
    this.builder = new StringBuilder();
    this.IndentSize = fkgozg.fmodpn(7);
    this.NewLine = Environment.NewLine;
  }

  public override string ToString() => this.builder.ToString();

  public void WriteObject(fkgjnr value)
  {
    // An empty object is written as one fixed string and leaves indentLevel unchanged.
    if (value.fynpik.Count == 0)
    {
      this.builder.Append(fkgjxv.ueyice(fkgozf.fmodpk(66561), fkgozg.fmodpn(1852)));
      return;
    }
    this.builder.Append((char) fkgozg.fmodpn(345));
    ++this.indentLevel;
    for (int index = 0; index < value.fynpik.Count; ++index)
    {
      // A separator goes before every entry except the first, ahead of the line break, so it ends
      // the previous line rather than starting the next one.
      if (index > 0)
        this.builder.Append((char) fkgozg.fmodpn(1795));
      fkgjnp property = value.fynpik[index];
      if (this.Indented)
        this.WriteLineIndent();
      this.WriteProperty(property);
    }
    // The level is lowered before the final line break so the closing delimiter lines up with the
    // outer level.
    --this.indentLevel;
    if (this.Indented)
      this.WriteLineIndent();
    this.builder.Append(fkgjxv.ueyice(fkgozf.fmodpk(66566), fkgozg.fmodpn(1853)));
  }

  public void WriteArray(fkgjnq value) => this.WriteEnumerable(value.pdhdpm);

  public void WriteProperty(fkgjnp property) => this.WriteProperty(property.oyxulg, property.oyxulh);

  public void WriteProperty(string name, object value)
  {
    // Throwing here, before anything is appended, leaves the builder unchanged.
    if (name == null)
      throw new ArgumentNullException(fkgjxv.ueyice(fkgozf.fmodpk(66570), fkgozg.fmodpn(1854)));
    this.WriteString(name);
    this.builder.Append((char) fkgozg.fmodpn(1431));
    if (this.Indented)
      this.builder.Append((char) fkgozg.fmodpn(28));
    this.syocqx(value);
  }

  private void WriteDictionary(IDictionary dictionary)
  {
    if (dictionary.Count == 0)
    {
      this.builder.Append(fkgjxv.ueyice(fkgozf.fmodpk(66637), fkgozg.fmodpn(1858)));
      return;
    }
    this.builder.Append((char) fkgozg.fmodpn(345));
    int num = 0;
    ++this.indentLevel;
    foreach (DictionaryEntry dictionaryEntry in dictionary)
    {
      // Only string keys are written and other entries are skipped. Because num counts written
      // entries only, skipped keys never cause a leading separator.
      if (dictionaryEntry.Key is string)
      {
        if (num++ > 0)
          this.builder.Append((char) fkgozg.fmodpn(1795));
        if (this.Indented)
          this.WriteLineIndent();
        this.WriteProperty((string) dictionaryEntry.Key, dictionaryEntry.Value);
      }
    }
    --this.indentLevel;
    if (this.Indented)
      this.WriteLineIndent();
    this.builder.Append((char) fkgozg.fmodpn(356));
  }

  private void WriteEnumerable(IEnumerable items)
  {
    // Empty sequences have no special case here: they get the opening and closing delimiters
    // directly.
    this.builder.Append((char) fkgozg.fmodpn(288));
    ++this.indentLevel;
    int num = 0;
    foreach (object obj in items)
    {
      if (num++ > 0)
        this.builder.Append((char) fkgozg.fmodpn(1795));
      if (this.Indented)
        this.WriteLineIndent();
      this.syocqx(obj);
    }
    --this.indentLevel;
    // The closing line break is skipped when nothing was written, so an empty sequence stays on
    // one line even when Indented.
    if (this.Indented && num > 0)
      this.WriteLineIndent();
    this.builder.Append((char) fkgozg.fmodpn(326));
  }

  private void WriteName(string name)
  {
    this.builder.Append((char) fkgozg.fmodpn(1859));
    // Unlike WriteString, the name is appended without escaping.
    this.builder.Append(name);
    this.builder.Append((char) fkgozg.fmodpn(1859));
  }

  private void WriteString(string text)
  {
    this.builder.Append((char) fkgozg.fmodpn(1859));
    this.WriteEscaped(text);
    this.builder.Append((char) fkgozg.fmodpn(1859));
  }

  private void WriteEscaped(string text)
  {
    int num = fkgozg.fmodpn(1);
    for (int index = num; index < text.Length; ++index)
    {
      char ch = text[index];
      // These characters are written as the escape character followed by the character itself.
      if (ch == fkgozg.fmodpn(1859) || (ch > fkgozg.fmodpn(1859) && (ch == fkgozg.fmodpn(45) || ch == fkgozg.fmodpn(285))))
      {
        this.builder.Append((char) fkgozg.fmodpn(285));
        this.builder.Append(ch);
        continue;
      }
      if (ch < fkgozg.fmodpn(1859))
      {
        // Five offsets from the base value (0, 1, 2, 4 and 5) map to fixed escape strings. Offset
        // 3, or any other value, falls through to the numeric check below.
        switch (ch - fkgozg.fmodpn(9))
        {
          case 0:
            this.builder.Append(fkgjxv.ueyice(fkgozf.fmodpk(66642), fkgozg.fmodpn(1860)));
            continue;
          case 1:
            this.builder.Append(fkgjxv.ueyice(fkgozf.fmodpk(66651), fkgozg.fmodpn(1861)));
            continue;
          case 2:
            this.builder.Append(fkgjxv.ueyice(fkgozf.fmodpk(66656), fkgozg.fmodpn(1387)));
            continue;
          case 4:
            this.builder.Append(fkgjxv.ueyice(fkgozf.fmodpk(66665), fkgozg.fmodpn(1862)));
            continue;
          case 5:
            this.builder.Append(fkgjxv.ueyice(fkgozf.fmodpk(66670), fkgozg.fmodpn(1863)));
            continue;
        }
      }
      if (ch < fkgozg.fmodpn(28))
      {
        // The remaining low characters are written as a prefix followed by their code, formatted
        // with the invariant culture.
        this.builder.Append(fkgjxv.ueyice(fkgozf.fmodpk(66679), fkgozg.fmodpn(1864)));
        int code = ch;
        this.builder.Append(code.ToString(fkgjxv.ueyice(fkgozf.fmodpk(66684), fkgozg.fmodpn(1865)), (IFormatProvider) CultureInfo.InvariantCulture));
      }
      else
      {
        this.builder.Append(ch);
      }
    }
  }

  private void WriteLineIndent()
  {
    this.WriteNewLine();
    this.WriteIndent();
  }

  private void WriteIndent()
  {
    this.builder.Append(new string((char) fkgozg.fmodpn(28), this.indentLevel * this.IndentSize));
  }

  private void WriteNewLine() => this.builder.Append(this.NewLine);

  public static string FormatDate(DateTime value)
  {
    // The value is converted to UTC first, so a local time is shifted. DateTime.ToUniversalTime
    // treats an Unspecified kind as local time.
    return value.ToUniversalTime().ToString(fkgjxv.ueyice(fkgozf.fmodpk(80773), fkgozg.fmodpn(1866)));
  }

  /// <summary>
  /// The parameterless TimeSpan.ToString uses the invariant constant format, so the output does not
  /// depend on culture.
  /// </summary>
  internal static string FormatTimeSpan(TimeSpan value) => value.ToString();
}
