/*
 * Describes a character encoding: naming strings, a code span with a default code, a format
 * number, and two lookup tables, an ordered range array and a per-code dictionary. EncodingCursor
 * reads Format, Ranges and Mappings from an instance; format 0 uses Mappings, and the one other
 * accepted format uses Ranges. Every property is a plain get/set with no checks.
 */
#nullable enable
using System.Collections.Generic;

namespace AlleNo.Extensions
{
	internal sealed class CharacterEncoding
	{
		private string? name;

		private string? registry;

		private string? ordering;

		private double version;

		private int firstCode;

		private int lastCode;

		private int defaultCode;

		private int format;

		/// <summary>
		/// Starts as an empty array, not null, so the cursor can test Length; an empty array makes
		/// the cursor start with a default range.
		/// </summary>
		private EncodingRange[] ranges = System.Array.Empty<EncodingRange>();

		/// <summary>
		/// Starts empty; with format 0 the cursor indexes it directly, so a code with no key throws
		/// KeyNotFoundException.
		/// </summary>
		private Dictionary<int, byte> mappings = new Dictionary<int, byte>();

		public string? Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public string? Registry
		{
			get
			{
				return registry;
			}
			set
			{
				registry = value;
			}
		}

		public string? Ordering
		{
			get
			{
				return ordering;
			}
			set
			{
				ordering = value;
			}
		}

		public double Version
		{
			get
			{
				return version;
			}
			set
			{
				version = value;
			}
		}

		public int FirstCode
		{
			get
			{
				return firstCode;
			}
			set
			{
				firstCode = value;
			}
		}

		public int LastCode
		{
			get
			{
				return lastCode;
			}
			set
			{
				lastCode = value;
			}
		}

		public int DefaultCode
		{
			get
			{
				return defaultCode;
			}
			set
			{
				defaultCode = value;
			}
		}

		public int Format
		{
			get
			{
				return format;
			}
			set
			{
				format = value;
			}
		}

		public EncodingRange[] Ranges
		{
			get
			{
				return ranges;
			}
			set
			{
				ranges = value;
			}
		}

		public Dictionary<int, byte> Mappings
		{
			get
			{
				return mappings;
			}
			set
			{
				mappings = value;
			}
		}
	}
}
