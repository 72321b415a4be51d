/*
 * Holds a settable position, a fixed width and height, and a jagged byte array of rows that stays
 * null until assigned.
 */
#nullable enable

namespace AlleNo.Extensions
{
	internal sealed class RowBlock
	{
		private int position;

		private readonly int width;

		private readonly int height;

		private byte[][]? rows;

		public int Position
		{
			get
			{
				return position;
			}
			set
			{
				position = value;
			}
		}

		public int Width => width;

		public int Height => height;

		public byte[][]? Rows
		{
			get
			{
				return rows;
			}
			set
			{
				rows = value;
			}
		}

		/// <summary>
		/// Rows is not allocated here, and nothing checks its shape against Width or Height.
		/// </summary>
		public RowBlock(int position, int width, int height)
		{
			Position = position;
			this.width = width;
			this.height = height;
		}
	}
}
