/*
 * Parses lookup structures from a font's advanced-typography tables through the qqyqvh reader and
 * runs their subtables against a glyph sequence. qqyrdk reads a lookup count and offset array,
 * then builds one qqyrdl per offset, each resolved relative to the list's start. qqyrdl.mqkrco
 * picks a subtable factory by lookup type. qqyrdl.mqkrcp tries its subtables in order against one
 * glyph index. The other types read arrays of offset-addressed qqyrcz items and paired value
 * records, each relative to a base offset passed in by the caller.
 */
using SixLabors.Fonts;
using SixLabors.Fonts.Tables.AdvancedTypographic;
using System.IO;

namespace AlleNo.Extensions
{
	[qqyquy((byte)1)]
	[qqyquu]
	internal struct qqyrdc
	{
		/// <summary>
		/// An entry stays null wherever its stored offset was zero.
		/// </summary>
		private readonly qqyrcz[] items;

		public qqyrcz[] nbipbr => items;

		/// <summary>
		/// Reads all count offsets first, then follows each one. Example: offset 100 with offsets
		/// [0, 8] leaves entry 0 null and reads entry 1 at 108.
		/// </summary>
		public qqyrdc(qqyqvh reader, ushort count, long offset)
		{
			items = new qqyrcz[count];
			ushort[] offsets = new ushort[count];
			for (int i = 0; i < count; i++)
			{
				offsets[i] = reader.tocxyq();
			}
			// Saves the position just past the offset array, because following offsets moves the
			// stream; restoring it lets the caller keep reading sequentially.
			long position = reader.kaosrl.Position;
			for (int i = 0; i < count; i++)
			{
				if (offsets[i] != 0)
				{
					nbipbr[i] = qqyrcz.lmustc(reader, offset + offsets[i]);
				}
			}
			reader.kaosrl.Position = position;
		}
	}

	[qqyqux((byte)0)]
	[qqyquy((byte)1)]
	internal sealed class qqyrdd
	{
		private readonly qqyrde[] records;

		public qqyrde[] isjrmw => records;

		private qqyrdd(qqyrde[] records)
		{
			this.records = records;
		}

		/// <summary>
		/// Reads count records back to back from the current position, so the reader must already
		/// sit at the first record.
		/// </summary>
		public static qqyrdd sinium(qqyqvh reader, int count, qqyref firstFormat, qqyref secondFormat)
		{
			qqyrde[] array = new qqyrde[count];
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = new qqyrde(reader, firstFormat, secondFormat);
			}
			return new qqyrdd(array);
		}
	}

	[qqyquu]
	internal struct qqyrde
	{
		private readonly qqyreg first;

		private readonly qqyreg second;

		public qqyreg fqyjbk => first;

		public qqyreg fqyjbl => second;

		/// <summary>
		/// The first record is read before the second, matching their order in the data.
		/// </summary>
		public qqyrde(qqyqvh reader, qqyref firstFormat, qqyref secondFormat)
		{
			first = new qqyreg(reader, firstFormat);
			second = new qqyreg(reader, secondFormat);
		}
	}

	[qqyquy((byte)1)]
	[qqyqux((byte)0)]
	internal sealed class qqyrdf
	{
		private readonly qqyrcz[] items;

		public qqyrcz[] gapxwg => items;

		/// <summary>
		/// Same scheme as qqyrdc: read count offsets, follow the nonzero ones relative to offset,
		/// then restore the position after the offset array.
		/// </summary>
		public qqyrdf(qqyqvh reader, ushort count, long offset)
		{
			items = new qqyrcz[count];
			ushort[] offsets = new ushort[count];
			for (int i = 0; i < count; i++)
			{
				offsets[i] = reader.tocxyq();
			}
			long position = reader.kaosrl.Position;
			for (int i = 0; i < count; i++)
			{
				if (offsets[i] != 0)
				{
					gapxwg[i] = qqyrcz.lmustc(reader, offset + offsets[i]);
				}
			}
			reader.kaosrl.Position = position;
		}
	}

	[qqyqux((byte)0)]
	[qqyquy((byte)2)]
	internal sealed class qqyrdg
	{
		private readonly qqyrcz first;

		private readonly qqyrcz second;

		public qqyrcz mrwtxw => first;

		public qqyrcz mrwtxx => second;

		/// <summary>
		/// A zero offset yields null. Unlike qqyrdf, this does not restore the stream position
		/// afterwards.
		/// </summary>
		public qqyrdg(qqyqvh reader, long offset, qqyrdh offsets)
		{
			first = ((offsets.jlsdsn != 0) ? qqyrcz.lmustc(reader, offset + offsets.jlsdsn) : null);
			second = ((offsets.jlsdso != 0) ? qqyrcz.lmustc(reader, offset + offsets.jlsdso) : null);
		}
	}

	[qqyquu]
	internal struct qqyrdh
	{
		private readonly ushort firstOffset;

		private readonly ushort secondOffset;

		public ushort jlsdsn => firstOffset;

		public ushort jlsdso => secondOffset;

		public qqyrdh(qqyqvh reader, long offset)
		{
			firstOffset = reader.tocxyq();
			secondOffset = reader.tocxyq();
		}
	}

	[qqyquy((byte)1)]
	[qqyqux((byte)0)]
	internal sealed class qqyrdi
	{
		private readonly qqyrdj[] sets;

		public qqyrdj[] alijbo => sets;

		/// <summary>
		/// Seeks to offset, reads the set count and offsets, then builds each set at offset plus
		/// its own offset; count is passed through to every rule.
		/// </summary>
		public qqyrdi(qqyqvh reader, long offset, ushort count)
		{
			reader.tocxyd(offset, SeekOrigin.Begin);
			ushort setCount = reader.tocxyp();
			sets = new qqyrdj[setCount];
			ushort[] offsets = new ushort[setCount];
			for (int i = 0; i < setCount; i++)
			{
				offsets[i] = reader.tocxyq();
			}
			for (int i = 0; i < setCount; i++)
			{
				alijbo[i] = new qqyrdj(reader, count, offset + offsets[i]);
			}
		}
	}

	[qqyquy((byte)1)]
	[qqyqux((byte)0)]
	internal sealed class qqyrdj
	{
		private readonly qqyrdf[] rules;

		public qqyrdf[] vfnvel => rules;

		/// <summary>
		/// Each qqyrdf reads its count offsets from the current position and restores the position
		/// afterwards, so successive rules consume consecutive offset arrays, all resolved against
		/// this set's offset.
		/// </summary>
		public qqyrdj(qqyqvh reader, ushort count, long offset)
		{
			reader.tocxyd(offset, SeekOrigin.Begin);
			ushort ruleCount = reader.tocxyp();
			rules = new qqyrdf[ruleCount];
			for (int i = 0; i < ruleCount; i++)
			{
				vfnvel[i] = new qqyrdf(reader, count, offset);
			}
		}
	}

	[qqyquy((byte)1)]
	[qqyqux((byte)0)]
	internal sealed class qqyrdk
	{
		private readonly ushort count;

		private readonly qqyrdl[] lookups;

		public ushort uewuui => count;

		public qqyrdl[] uewuuj => lookups;

		private qqyrdk(ushort count, qqyrdl[] lookups)
		{
			this.count = count;
			this.lookups = lookups;
		}

		public static qqyrdk xmmydi(qqyqvh reader, long offset)
		{
			reader.tocxyd(offset, SeekOrigin.Begin);
			ushort count = reader.tocxyp();
			// The offsets go into a qqyqvj buffer that is released by kwlbod in the finally block,
			// even if a lookup fails to parse.
			qqyqvj<ushort> buffer = new qqyqvj<ushort>(count);
			try
			{
				qqyrsu<ushort> offsets = buffer.kwlboc();
				qqyrdl[] array = new qqyrdl[count];
				reader.tocxyt(offsets);
				for (int i = 0; i < array.Length; i++)
				{
					// Lookup offsets are relative to the list's start, not to the current
					// position.
					array[i] = qqyrdl.mqkrcn(reader, offset + offsets[i]);
				}
				return new qqyrdk(count, array);
			}
			finally
			{
				buffer.kwlbod();
			}
		}
	}

	[qqyqux((byte)0)]
	[qqyquy((byte)1)]
	internal sealed partial class qqyrdl
	{
		private readonly ushort lookupType;

		private readonly qqyrbi lookupFlags;

		private readonly ushort markFilteringSet;

		private readonly qqyrdm[] subTables;

		public ushort dnvtui => lookupType;

		public qqyrbi dnvtuj => lookupFlags;

		public ushort dnvtuk => markFilteringSet;

		public qqyrdm[] dnvtul => subTables;

		private qqyrdl(ushort lookupType, qqyrbi lookupFlags, ushort markFilteringSet, qqyrdm[] subTables)
		{
			this.lookupType = lookupType;
			this.lookupFlags = lookupFlags;
			this.markFilteringSet = markFilteringSet;
			this.subTables = subTables;
		}

		private static qqyrdm mqkrco(ushort lookupType, qqyrbi lookupFlags, qqyqvh reader, long offset)
		{
			// Subtracting 1 maps lookup type 1 to case 0. Type 0 becomes -1, so both it and any
			// type above 9 fall to default and yield a qqyred.
			switch (lookupType - 1)
			{
			case 0:
				return qqyrdn.lpddhf(reader, offset, lookupFlags);
			case 1:
				return qqyrdq.eihnxc(reader, offset, lookupFlags);
			case 2:
				return qqyrdr.isnsmp(reader, offset, lookupFlags);
			case 3:
				return qqyrds.kkgukr(reader, offset, lookupFlags);
			case 4:
				return qqyrdt.bktggy(reader, offset, lookupFlags);
			case 5:
				return qqyrdu.uluksh(reader, offset, lookupFlags);
			case 6:
				return qqyrdv.vdmejd(reader, offset, lookupFlags);
			case 7:
				return qqyrdw.jvaghl(reader, offset, lookupFlags);
			case 8:
				// Type 9 receives this dispatcher so that it can build the subtable it points to
				// with the same type mapping.
				return qqyrdx.ffletq(reader, offset, lookupFlags, mqkrco);
			default:
				return new qqyred();
			}
		}

		/// <summary>
		/// Subtables are tried in stored order, and the first that reports success ends the search;
		/// false means no subtable applied.
		/// </summary>
		public bool mqkrcp(FontMetrics fontMetrics, qqyrbe collection, qqyqvq glyphs, Tag feature, int index, int count)
		{
			qqyrdm[] array = dnvtul;
			for (int i = 0; i < array.Length; i++)
			{
				if (array[i].wlqaxk(fontMetrics, collection, glyphs, feature, index, count))
				{
					return true;
				}
			}
			return false;
		}
	}

	internal abstract class qqyrdm
	{
		/// <summary>
		/// The lookup's flags, handed down to each subtable when it is built.
		/// </summary>
		private readonly qqyrbi lookupFlags;

		public qqyrbi ooftbx => lookupFlags;

		[qqyquy((byte)1)]
		public abstract bool wlqaxk(FontMetrics fontMetrics, qqyrbe collection, qqyqvq glyphs, Tag feature, int index, int count);

		protected qqyrdm(qqyrbi lookupFlags)
		{
			this.lookupFlags = lookupFlags;
		}
	}

	[qqyqux((byte)0)]
	[qqyquy((byte)1)]
	internal sealed class qqyrdo : qqyrdm
	{
		private readonly qqyreg valueRecord;

		private readonly qqyray coverage;

		private qqyrdo(qqyreg valueRecord, qqyray coverage, qqyrbi lookupFlags)
			: base(lookupFlags)
		{
			this.valueRecord = valueRecord;
			this.coverage = coverage;
		}

		/// <summary>
		/// Expects the reader just past the subtable's format field. It reads the coverage offset,
		/// the value format and one value record in that order, and only then seeks to the coverage
		/// table, because that seek moves the stream.
		/// </summary>
		public static qqyrdo vumpuu(qqyqvh reader, long offset, qqyrbi lookupFlags)
		{
			ushort coverageOffset = reader.tocxyq();
			qqyref valueFormat = reader.tocxyr<qqyref>();
			qqyreg record = new qqyreg(reader, valueFormat);
			qqyray coverageTable = qqyray.beirep(reader, offset + coverageOffset);
			return new qqyrdo(record, coverageTable, lookupFlags);
		}

		public override bool wlqaxk(FontMetrics fontMetrics, qqyrbe collection, qqyqvq glyphs, Tag feature, int index, int count)
		{
			// Glyph id 0 is never adjusted.
			ushort glyphId = glyphs[index];
			if (glyphId == 0)
			{
				return false;
			}
			// A negative coverage index means the glyph is not covered, so the subtable does not
			// apply.
			if (coverage.qtrngf(glyphId) <= -1)
			{
				return false;
			}
			qqyreg record = valueRecord;
			qqyrak.sloajr(glyphs, index, record);
			return true;
		}
	}
}
