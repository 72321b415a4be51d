namespace AlleNo.Extensions
{
	using System;
	using System.Text;

	/// <summary>
	/// A structure representation of an offset pair.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("Offset: {Offset}, Length: {Length}, Value: {Value}")]
	internal sealed class OffsetPair
	{
		/// <summary>
		/// The offset in the data stream for the record.
		/// </summary>
		private readonly ushort offset;

		/// <summary>
		/// The length of the record.
		/// </summary>
		private readonly ushort length;

		/// <summary>
		/// The backing field for the <see cref="Value"/> property.
		/// </summary>
		private string value;

		/// <summary>
		/// The encoding for the read reference.
		/// </summary>
		private readonly Encoding encoding;

		/// <summary>
		/// Initializes a new instance of the <see cref="OffsetPair"/> structure.
		/// </summary>
		/// <param name="offset">
		/// The position within the content that the record starts.
		/// </param>
		/// <param name="length">
		/// The length of the record.
		/// </param>
		/// <param name="encoding">
		/// The encoding of the data in the record.
		/// </param>
		public OffsetPair(ushort offset, ushort length, Encoding encoding)
		{
			this.offset = offset;
			this.length = length;
			this.Value = string.Empty;
			this.encoding = encoding;
		}

		/// <summary>
		/// Gets the offset in the data stream for the record.
		/// </summary>
		public ushort Offset => offset;

		/// <summary>
		/// Gets the length of the record.
		/// </summary>
		public ushort Length => length;

		/// <summary>
		/// Gets the record read based on the offset and length.
		/// </summary>
		public string Value
		{
			get => this.value;
			private set => this.value = value;
		}

		/// <summary>
		/// Gets the character encoding of the value.
		/// </summary>
		public Encoding Encoding => encoding;

		/// <summary>
		/// Creates a new instance of the <see cref="OffsetPair"/> using an existing reader
		/// at the default big endian unicode encoding.
		/// </summary>
		/// <param name="reader">
		/// The currently open <see cref="mafldi"/>.
		/// </param>
		/// <returns>
		/// A new instance of the <see cref="OffsetPair"/> structure.
		/// </returns>
		public static OffsetPair Create(mafldi reader)
		{
			return OffsetPair.Create(reader, Encoding.BigEndianUnicode);
		}

		/// <summary>
		/// Creates a new instance of the <see cref="OffsetPair"/> using an existing reader.
		/// </summary>
		/// <param name="reader">
		/// The currently open <see cref="mafldi"/>.
		/// </param>
		/// <param name="encoding">
		/// The encoding of the record to be interpreted.
		/// </param>
		/// <returns>
		/// A new instance of the <see cref="OffsetPair"/> structure.
		/// </returns>
		public static OffsetPair Create(mafldi reader, Encoding encoding)
		{
			return new OffsetPair(reader.ggpamc(), reader.ggpamc(), encoding);
		}

		/// <summary>
		/// Reads the value represented by the offset pair from the
		/// <see cref="mafldi"/> and interprets the pair with the
		/// character encoding.
		/// </summary>
		/// <param name="reader">
		/// The currently open <see cref="mafldi"/>.
		/// </param>
		public void LoadValue(mafldi reader)
		{
			Value = reader.ggpamq(Length, Encoding).Replace(maflmp.lhgapx(1018011), string.Empty);
		}
	}
}
