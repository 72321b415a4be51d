/*
 * Maps 16-bit codes to byte values from a CharacterEncoding and keeps the last result in Value.
 * The constructor keeps the encoding's format and references its Ranges and Mappings arrays, then
 * starts at the first range. Range lookups only move forward.
 */
#nullable enable
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
	internal struct EncodingCursor
	{
		private readonly int format;

		private readonly EncodingRange[] ranges;

		private readonly Dictionary<int, byte> mappings;

		private ushort currentCode;

		private ushort nextRangeStart;

		private EncodingRange currentRange;

		private int rangeIndex;

		private byte currentValue;

		public byte Value
		{
			readonly get
			{
				return currentValue;
			}
			private set
			{
				currentValue = value;
			}
		}

		public EncodingCursor(CharacterEncoding encoding)
		{
			format = encoding.Format;
			mappings = encoding.Mappings;
			ranges = encoding.Ranges;
			rangeIndex = 0;
			currentCode = 0;
			if (ranges.Length == 0)
			{
				currentRange = default(EncodingRange);
				nextRangeStart = 0;
			}
			else
			{
				currentRange = ranges[0];
				// The second entry's StartCode is the end bound of the first range, so a non-empty
				// array needs at least two entries.
				nextRangeStart = ranges[1].StartCode;
			}
			currentValue = 0;
		}

		public void Map(ushort code)
		{
			if (format == 0)
			{
				Value = mappings[code];
				currentCode = code;
				return;
			}
			if (format != qqytdz.bvtfwh(6))
			{
				throw new NotSupportedException();
			}
			// A range covers its StartCode up to the next range's StartCode, exclusive; with
			// starts 0 and 32, codes 0 to 31 get the first range's value.
			if (code >= currentRange.StartCode && code < nextRangeStart)
			{
				Value = currentRange.Value;
				currentCode = code;
				return;
			}
			// Otherwise the cursor moves exactly one range ahead. A code beyond that range throws,
			// so codes must arrive in ascending order. The final entry only marks an end.
			rangeIndex += 1;
			currentRange = ranges[rangeIndex];
			nextRangeStart = ranges[rangeIndex + 1].StartCode;
			if (code < currentRange.StartCode || code >= nextRangeStart)
			{
				throw new NotSupportedException();
			}
			Value = currentRange.Value;
			currentCode = code;
		}
	}
}
