/*
 * Does arithmetic on a three-word qqyrta value, with mumwql as the highest word and mumwqm as the
 * lowest. kykolz divides from the top word down, leaves each quotient in place and returns the
 * final remainder. kykoma and Add move to a higher word only when kykomb returns true, and kykomc
 * builds its result from ShiftLeft and Add.
 */
namespace AlleNo.Extensions
{
    internal static partial class qqyrsm
	{
		/// <summary>
		/// Joins the remainder passed down from the higher word with this word, writes the quotient
		/// back and returns the remainder for the next, lower word.
		/// </summary>
		private static uint DivideStep(uint high, ref uint low)
		{
			ulong num = ((ulong)high << qqytdz.bvtfwh(24)) | low;
			low = (uint)(num / (ulong)qqytdz.bvtfwh(3143));
			return (uint)(num % (ulong)qqytdz.bvtfwh(3143));
		}

		internal static uint kykolz(ref qqyrta value)
		{
			return DivideStep(DivideStep(DivideStep((uint)qqytdz.bvtfwh(1), ref value.mumwql), ref value.mumwqn), ref value.mumwqm);
		}

		internal static void kykoma(ref qqyrta value, uint addend)
		{
			if (kykomb(ref value.mumwqm, addend) && kykomb(ref value.mumwqn, (uint)qqytdz.bvtfwh(0)))
			{
				kykomb(ref value.mumwql, (uint)qqytdz.bvtfwh(0));
			}
		}

		internal static void kykomc(ref qqyrta value)
		{
			// The copy is taken before shifting because Add needs the unshifted value.
			qqyrta original = value;
			ShiftLeft(ref value);
			ShiftLeft(ref value);
			Add(ref value, original);
			ShiftLeft(ref value);
		}

		private static void ShiftLeft(ref qqyrta value)
		{
			// Both carry bits are read before any word is rewritten, so the shifts below cannot
			// change them.
			uint carryLow = (uint)(((int)value.mumwqm & qqytdz.bvtfwh(2252)) == 0 ? qqytdz.bvtfwh(1) : qqytdz.bvtfwh(0));
			uint carryMid = (uint)(((int)value.mumwqn & qqytdz.bvtfwh(2252)) == 0 ? qqytdz.bvtfwh(1) : qqytdz.bvtfwh(0));
			value.mumwqn = value.mumwqn << qqytdz.bvtfwh(0) | carryLow;
			value.mumwql = value.mumwql << qqytdz.bvtfwh(0) | carryMid;
			value.mumwqm = value.mumwqm << qqytdz.bvtfwh(0);
		}

		private static void Add(ref qqyrta value, qqyrta other)
		{
			// Works from the lowest word up, so anything passed upward reaches a higher word
			// before that word's own addition.
			if (kykomb(ref value.mumwqm, other.mumwqm))
			{
				if (kykomb(ref value.mumwqn, (uint)qqytdz.bvtfwh(0)))
				{
					kykomb(ref value.mumwql, (uint)qqytdz.bvtfwh(0));
				}
			}
			if (kykomb(ref value.mumwqn, other.mumwqn))
			{
				kykomb(ref value.mumwql, (uint)qqytdz.bvtfwh(0));
			}
			kykomb(ref value.mumwql, other.mumwql);
		}
	}
}
