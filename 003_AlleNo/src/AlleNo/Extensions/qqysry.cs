/*
 * Reshapes an integer code in place and returns a flag: it applies range tests and offset
 * subtractions, splits the code into high and low bytes, reworks them in a state-driven loop,
 * reassembles them and checks the result against bounds. The constructor passes two values to the
 * base class. nrxuvz writes 16-bit entries into a table the caller supplies.
 */
namespace AlleNo.Extensions;

internal sealed class qqysry : qqysrl
{
	public qqysry()
		: base(qqytdz.bvtfwh(4384), qqytdz.bvtfwh(4371))
	{ }

	/// <summary>
	/// Rewrites value through the ref parameter, so callers see the adjusted code on the paths that
	/// return early as well as on the full path.
	/// </summary>
	protected override bool wdeijf(ref int value)
	{
		// Codes below the first threshold are settled here without the byte split: one band has
		// bits ORed in, another band excludes two single values, and each path returns a fixed
		// result.
		if (value < qqytdz.bvtfwh(1157))
		{
			if (value >= qqytdz.bvtfwh(491) && value <= qqytdz.bvtfwh(3522))
			{
				value |= qqytdz.bvtfwh(5210);
				return qqytdz.bvtfwh(0) != 0;
			}
			if (value >= qqytdz.bvtfwh(350) && value != qqytdz.bvtfwh(531) && value != qqytdz.bvtfwh(343))
			{
				return qqytdz.bvtfwh(1) != 0;
			}
			return qqytdz.bvtfwh(0) != 0;
		}

		if (value >= qqytdz.bvtfwh(5186) && value <= qqytdz.bvtfwh(5187))
		{
			// Each sub-range in this band is shifted down by its own offset, and a few single
			// codes map to fixed values; a code that matches no branch passes through unchanged.
			if (value <= qqytdz.bvtfwh(5188) && value >= qqytdz.bvtfwh(5186))
			{
				if (value <= qqytdz.bvtfwh(5189))
				{
					value -= qqytdz.bvtfwh(5190);
				}
				else if (value >= qqytdz.bvtfwh(5191) && value <= qqytdz.bvtfwh(5192))
				{
					value -= qqytdz.bvtfwh(5193);
				}
				else if (value >= qqytdz.bvtfwh(5194) && value <= qqytdz.bvtfwh(5195))
				{
					value -= qqytdz.bvtfwh(5196);
				}
				else if (value == qqytdz.bvtfwh(5197))
				{
					value = qqytdz.bvtfwh(5198);
				}
				else if (value == qqytdz.bvtfwh(5199))
				{
					value = qqytdz.bvtfwh(5200);
				}
				else if (value == qqytdz.bvtfwh(5201))
				{
					value = qqytdz.bvtfwh(5202);
				}
				else if (value == qqytdz.bvtfwh(5188))
				{
					value = qqytdz.bvtfwh(5203);
				}
			}
			else if (value >= qqytdz.bvtfwh(5204) && value <= qqytdz.bvtfwh(5187))
			{
				// Only the low byte chooses which of three offsets to subtract, so codes with the
				// same high byte can move by different amounts.
				byte lowByte = (byte)value;
				if (lowByte < qqytdz.bvtfwh(279))
				{
					value -= qqytdz.bvtfwh(5205);
				}
				else if (lowByte >= qqytdz.bvtfwh(347) && lowByte <= qqytdz.bvtfwh(510))
				{
					value -= qqytdz.bvtfwh(5206);
				}
				else
				{
					value -= qqytdz.bvtfwh(5207);
				}
			}
		}

		// From here the code is handled as two bytes; the byte casts truncate, so the arithmetic
		// below wraps modulo 256.
		byte high = (byte)(value >> qqytdz.bvtfwh(9));
		byte low = (byte)value;
		high = (byte)(high - (high > qqytdz.bvtfwh(489) ? qqytdz.bvtfwh(659) : qqytdz.bvtfwh(380)));
		int state = qqytdz.bvtfwh(28);
		int stage = 12;
		bool done = false;
		// stage is XORed on every pass to choose the outer case, and state chooses the byte step;
		// the loop ends only where done is set.
		while (!done)
		{
			stage ^= qqytdz.bvtfwh(777);
			switch (stage)
			{
				case 180:
					switch (state)
					{
						case 189:
							high = (byte)((high << qqytdz.bvtfwh(0)) + qqytdz.bvtfwh(0));
							state = 15;
							break;
						case 190:
							if (low <= qqytdz.bvtfwh(532))
							{
								if (low > qqytdz.bvtfwh(405))
								{
									low = (byte)(low - qqytdz.bvtfwh(0));
								}
								low = (byte)(low - qqytdz.bvtfwh(846));
								done = true;
								continue;
							}
							state = 112;
							break;
						case 191:
							state = qqytdz.bvtfwh(29);
							break;
						case 192:
							high = (byte)(high + qqytdz.bvtfwh(0));
							state = 115;
							break;
						case 193:
							low = (byte)(low - qqytdz.bvtfwh(405));
							state = 113;
							break;
						case 194:
							done = true;
							continue;
						default:
							stage = qqytdz.bvtfwh(29);
							continue;
					}
					state ^= qqytdz.bvtfwh(659);
					stage = qqytdz.bvtfwh(26);
					break;
				case 181:
					state = qqytdz.bvtfwh(28);
					stage = 12;
					break;
				case 182:
					stage = 13;
					break;
				case 183:
					state ^= qqytdz.bvtfwh(659);
					stage = qqytdz.bvtfwh(26);
					break;
				default:
					stage = qqytdz.bvtfwh(26);
					break;
			}
		}

		// Recombines the reworked bytes and ORs in a fixed flag before the range checks below.
		value = high << qqytdz.bvtfwh(9) | low | qqytdz.bvtfwh(5208);
		int check = qqyqih.xvbvsb(112);
		// Each case tests a masked part of the rebuilt value against a bound; check is XORed on
		// every pass to move between cases until one of them returns.
		while (true)
		{
			check ^= qqytdz.bvtfwh(688);
			switch (check)
			{
				case -178:
					if ((value & qqytdz.bvtfwh(343)) <= qqytdz.bvtfwh(353))
					{
						return qqytdz.bvtfwh(0) != 0;
					}
					check = NPOI.HSSF.Record.RefModeRecord.rgowyg(87);
					break;
				case -177:
					check = -11;
					break;
				case -176:
					if ((value & qqytdz.bvtfwh(343)) < qqytdz.bvtfwh(491))
					{
						return qqytdz.bvtfwh(1) != 0;
					}
					check = -12;
					break;
				case -175:
					if ((value & qqytdz.bvtfwh(2348)) < qqytdz.bvtfwh(5209))
					{
						return qqytdz.bvtfwh(1) != 0;
					}
					check = -24;
					break;
				case -174:
					if ((value & qqytdz.bvtfwh(2348)) > qqytdz.bvtfwh(3647))
					{
						return qqytdz.bvtfwh(1) != 0;
					}
					check = -22;
					break;
				case -173:
					return qqytdz.bvtfwh(1) != 0;
				default:
					check = qqyqih.xvbvsb(112);
					break;
			}
		}
	}

	/// <summary>
	/// Writes a fill value as 16-bit entries across an index range, each at a byte offset of index
	/// times a stride, and then sets one more slot after the loop.
	/// </summary>
	protected unsafe override void nrxuvz(char* table)
	{
		for (int i = qqytdz.bvtfwh(491); i <= qqytdz.bvtfwh(353); i += qqytdz.bvtfwh(0))
		{
			int fill = qqytdz.bvtfwh(3412);
			*(short*)((nint)table + (nint)i * (nint)qqytdz.bvtfwh(5)) = (short)fill;
		}
		*(short*)((nint)table + (nint)qqytdz.bvtfwh(438) * (nint)qqytdz.bvtfwh(5)) = (short)qqytdz.bvtfwh(3412);
	}
}
