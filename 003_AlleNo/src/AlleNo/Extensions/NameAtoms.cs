/*
 * Keeps shared static interned names: one NameAtomTable for arbitrary text and a fixed array of
 * well-known atoms reached by a fkglpp id. Both are built once in the static constructor, which
 * the runtime runs before any member here is first used, so callers see them set unless that
 * constructor fails. Add forwards to the table, and GetWellKnown is a plain array index.
 */
namespace AlleNo.Extensions
{
	internal static partial class NameAtoms
	{
		/// <summary>
		/// Indexed by casting a fkglpp id to int. Slots the static constructor never fills stay
		/// null.
		/// </summary>
		private static readonly NameAtom[] s_wellKnown;

		/// <summary>
		/// Built by jgjdrf, which runs after s_wellKnown has been assigned.
		/// </summary>
		private static readonly NameAtomTable s_table;

		/// <summary>
		/// A null key is rejected here with the exception that fkglpe.lwdcos() returns, before the
		/// table's ComputeHash would read key.Length.
		/// </summary>
		internal static NameAtom Add(string key)
		{
			if (key == null)
			{
				throw fkglpe.lwdcos();
			}
			return s_table.Add(key);
		}

		/// <summary>
		/// Unlike the one-argument form, this has no null check, and length is passed on unchecked.
		/// Its range is enforced only by the table's own indexing and Substring call.
		/// </summary>
		internal static NameAtom Add(string key, int length)
		{
			return s_table.Add(key, length);
		}

		/// <summary>
		/// Has no range check of its own: an id whose int value falls outside the array throws
		/// IndexOutOfRangeException, and an id for an unfilled slot returns null.
		/// </summary>
		internal static NameAtom GetWellKnown(fkglpp id)
		{
			return s_wellKnown[(int)id];
		}

		/// <summary>
		/// Runs once, before first use of any static member. If it throws, every later access to
		/// NameAtoms throws TypeInitializationException.
		/// </summary>
		static NameAtoms()
		{
			// The array length comes from fmodpn(413), and every index assigned below must fall
			// inside it or this constructor throws.
			NameAtom[] array = new NameAtom[fkgozg.fmodpn(413)];
			// Each line places one atom at a computed slot. The order of the lines does not
			// matter, except that if two resolve to the same slot, the later assignment replaces
			// the earlier one.
			array[fkgozg.fmodpn(1)] = new NameAtom(fkgozf.fmodpk(611137));
			array[fkgozg.fmodpn(0)] = new NameAtom(fkgozf.fmodpk(611143));
			array[fkgozg.fmodpn(5)] = new NameAtom(fkgozf.fmodpk(611150));
			array[fkgozg.fmodpn(6)] = new NameAtom(fkgozf.fmodpk(611159));
			array[fkgozg.fmodpn(7)] = new NameAtom(fkgozf.fmodpk(611161));
			array[fkgozg.fmodpn(4)] = new NameAtom(fkgozf.fmodpk(611162));
			array[fkgozg.fmodpn(8)] = new NameAtom(fkgozf.fmodpk(611164));
			array[fkgozg.fmodpn(20)] = new NameAtom(fkgozf.fmodpk(611166));
			array[fkgozg.fmodpn(9)] = new NameAtom(fkgozf.fmodpk(611172));
			array[fkgozg.fmodpn(26)] = new NameAtom(fkgozf.fmodpk(611178));
			array[fkgozg.fmodpn(22)] = new NameAtom(fkgozf.fmodpk(611184));
			array[fkgozg.fmodpn(25)] = new NameAtom(fkgozf.fmodpk(611190));
			array[fkgozg.fmodpn(32)] = new NameAtom(fkgozf.fmodpk(611196));
			array[fkgozg.fmodpn(21)] = new NameAtom(fkgozf.fmodpk(610946));
			array[fkgozg.fmodpn(33)] = new NameAtom(fkgozf.fmodpk(610955));
			array[fkgozg.fmodpn(30)] = new NameAtom(fkgozf.fmodpk(610960));
			array[fkgozg.fmodpn(34)] = new NameAtom(fkgozf.fmodpk(610967));
			array[fkgozg.fmodpn(35)] = new NameAtom(fkgozf.fmodpk(610972));
			array[fkgozg.fmodpn(36)] = new NameAtom(fkgozf.fmodpk(610980));
			array[fkgozg.fmodpn(37)] = new NameAtom(fkgozf.fmodpk(610989));
			array[fkgozg.fmodpn(24)] = new NameAtom(fkgozf.fmodpk(611001));
			array[fkgozg.fmodpn(38)] = new NameAtom(fkgozf.fmodpk(611013));
			array[fkgozg.fmodpn(3)] = new NameAtom(fkgozf.fmodpk(611024));
			array[fkgozg.fmodpn(687)] = new NameAtom(fkgozf.fmodpk(611043));
			array[fkgozg.fmodpn(391)] = new NameAtom(fkgozf.fmodpk(611061));
			array[fkgozg.fmodpn(393)] = new NameAtom(fkgozf.fmodpk(610816));
			array[fkgozg.fmodpn(47)] = new NameAtom(fkgozf.fmodpk(610831));
			array[fkgozg.fmodpn(427)] = new NameAtom(fkgozf.fmodpk(610843));
			array[fkgozg.fmodpn(394)] = new NameAtom(fkgozf.fmodpk(610856));
			array[fkgozg.fmodpn(390)] = new NameAtom(fkgozf.fmodpk(610868));
			array[fkgozg.fmodpn(456)] = new NameAtom(fkgozf.fmodpk(610880));
			array[fkgozg.fmodpn(855)] = new NameAtom(fkgozf.fmodpk(610893));
			array[fkgozg.fmodpn(28)] = new NameAtom(fkgozf.fmodpk(610906));
			array[fkgozg.fmodpn(1264)] = new NameAtom(fkgozf.fmodpk(610920));
			array[fkgozg.fmodpn(1859)] = new NameAtom(fkgozf.fmodpk(610935));
			array[fkgozg.fmodpn(653)] = new NameAtom(fkgozf.fmodpk(610690));
			array[fkgozg.fmodpn(2222)] = new NameAtom(fkgozf.fmodpk(610704));
			array[fkgozg.fmodpn(39)] = new NameAtom(fkgozf.fmodpk(610714));
			array[fkgozg.fmodpn(40)] = new NameAtom(fkgozf.fmodpk(610727));
			array[fkgozg.fmodpn(41)] = new NameAtom(fkgozf.fmodpk(610739));
			array[fkgozg.fmodpn(42)] = new NameAtom(fkgozf.fmodpk(610753));
			array[fkgozg.fmodpn(2223)] = new NameAtom(fkgozf.fmodpk(610766));
			array[fkgozg.fmodpn(2224)] = new NameAtom(fkgozf.fmodpk(610778));
			array[fkgozg.fmodpn(2220)] = new NameAtom(fkgozf.fmodpk(610800));
			array[fkgozg.fmodpn(1795)] = new NameAtom(fkgozf.fmodpk(610565));
			array[fkgozg.fmodpn(43)] = new NameAtom(fkgozf.fmodpk(610573));
			array[fkgozg.fmodpn(44)] = new NameAtom(fkgozf.fmodpk(610580));
			array[fkgozg.fmodpn(45)] = new NameAtom(fkgozf.fmodpk(610594));
			array[fkgozg.fmodpn(31)] = new NameAtom(fkgozf.fmodpk(610603));
			array[fkgozg.fmodpn(46)] = new NameAtom(fkgozf.fmodpk(610607));
			array[fkgozg.fmodpn(303)] = new NameAtom(fkgozf.fmodpk(610616));
			array[fkgozg.fmodpn(300)] = new NameAtom(fkgozf.fmodpk(610626));
			array[fkgozg.fmodpn(583)] = new NameAtom(fkgozf.fmodpk(610643));
			array[fkgozg.fmodpn(307)] = new NameAtom(fkgozf.fmodpk(610661));
			array[fkgozg.fmodpn(373)] = new NameAtom(fkgozf.fmodpk(610668));
			array[fkgozg.fmodpn(582)] = new NameAtom(fkgozf.fmodpk(610683));
			array[fkgozg.fmodpn(375)] = new NameAtom(fkgozf.fmodpk(610433));
			array[fkgozg.fmodpn(568)] = new NameAtom(fkgozf.fmodpk(610443));
			array[fkgozg.fmodpn(1431)] = new NameAtom(fkgozf.fmodpk(610461));
			array[fkgozg.fmodpn(1370)] = new NameAtom(fkgozf.fmodpk(610463));
			array[fkgozg.fmodpn(372)] = new NameAtom(fkgozf.fmodpk(610467));
			array[fkgozg.fmodpn(371)] = new NameAtom(fkgozf.fmodpk(610472));
			array[fkgozg.fmodpn(704)] = new NameAtom(fkgozf.fmodpk(610482));
			array[fkgozg.fmodpn(376)] = new NameAtom(fkgozf.fmodpk(610493));
			array[fkgozg.fmodpn(23)] = new NameAtom(fkgozf.fmodpk(610501));
			array[fkgozg.fmodpn(48)] = new NameAtom(fkgozf.fmodpk(610514));
			array[fkgozg.fmodpn(1265)] = new NameAtom(fkgozf.fmodpk(610527));
			array[fkgozg.fmodpn(2326)] = new NameAtom(fkgozf.fmodpk(610532));
			array[fkgozg.fmodpn(2327)] = new NameAtom(fkgozf.fmodpk(610541));
			array[fkgozg.fmodpn(2325)] = new NameAtom(fkgozf.fmodpk(610548));
			array[fkgozg.fmodpn(1993)] = new NameAtom(fkgozf.fmodpk(610308));
			array[fkgozg.fmodpn(1430)] = new NameAtom(fkgozf.fmodpk(610319));
			array[fkgozg.fmodpn(3154)] = new NameAtom(fkgozf.fmodpk(610335));
			array[fkgozg.fmodpn(3108)] = new NameAtom(fkgozf.fmodpk(610339));
			array[fkgozg.fmodpn(2949)] = new NameAtom(fkgozf.fmodpk(610340));
			array[fkgozg.fmodpn(3100)] = new NameAtom(fkgozf.fmodpk(610352));
			array[fkgozg.fmodpn(2709)] = new NameAtom(fkgozf.fmodpk(610362));
			array[fkgozg.fmodpn(3101)] = new NameAtom(fkgozf.fmodpk(610375));
			array[fkgozg.fmodpn(3088)] = new NameAtom(fkgozf.fmodpk(610383));
			array[fkgozg.fmodpn(2459)] = new NameAtom(fkgozf.fmodpk(610388));
			array[fkgozg.fmodpn(2458)] = new NameAtom(fkgozf.fmodpk(610394));
			array[fkgozg.fmodpn(296)] = new NameAtom(fkgozf.fmodpk(610405));
			array[fkgozg.fmodpn(297)] = new NameAtom(fkgozf.fmodpk(610422));
			array[fkgozg.fmodpn(317)] = new NameAtom(fkgozf.fmodpk(612226));
			array[fkgozg.fmodpn(282)] = new NameAtom(fkgozf.fmodpk(612237));
			array[fkgozg.fmodpn(299)] = new NameAtom(fkgozf.fmodpk(612253));
			array[fkgozg.fmodpn(312)] = new NameAtom(fkgozf.fmodpk(612262));
			array[fkgozg.fmodpn(315)] = new NameAtom(fkgozf.fmodpk(612271));
			array[fkgozg.fmodpn(316)] = new NameAtom(fkgozf.fmodpk(612281));
			array[fkgozg.fmodpn(289)] = new NameAtom(fkgozf.fmodpk(612287));
			array[fkgozg.fmodpn(281)] = new NameAtom(fkgozf.fmodpk(612290));
			array[fkgozg.fmodpn(288)] = new NameAtom(fkgozf.fmodpk(612294));
			array[fkgozg.fmodpn(285)] = new NameAtom(fkgozf.fmodpk(612300));
			array[fkgozg.fmodpn(326)] = new NameAtom(fkgozf.fmodpk(612312));
			array[fkgozg.fmodpn(301)] = new NameAtom(fkgozf.fmodpk(612322));
			array[fkgozg.fmodpn(27)] = new NameAtom(fkgozf.fmodpk(612331));
			array[fkgozg.fmodpn(298)] = new NameAtom(fkgozf.fmodpk(612345));
			array[fkgozg.fmodpn(284)] = new NameAtom(fkgozf.fmodpk(612349));
			array[fkgozg.fmodpn(302)] = new NameAtom(fkgozf.fmodpk(612104));
			array[fkgozg.fmodpn(283)] = new NameAtom(fkgozf.fmodpk(612115));
			array[fkgozg.fmodpn(29)] = new NameAtom(fkgozf.fmodpk(612131));
			array[fkgozg.fmodpn(370)] = new NameAtom(fkgozf.fmodpk(612148));
			array[fkgozg.fmodpn(389)] = new NameAtom(fkgozf.fmodpk(612165));
			array[fkgozg.fmodpn(320)] = new NameAtom(fkgozf.fmodpk(612202));
			// This slot holds an atom for the empty string, given as a literal rather than through
			// fmodpk.
			array[fkgozg.fmodpn(330)] = new NameAtom("");
			array[fkgozg.fmodpn(338)] = new NameAtom(fkgozf.fmodpk(612209));
			array[fkgozg.fmodpn(322)] = new NameAtom(fkgozf.fmodpk(612212));
			array[fkgozg.fmodpn(321)] = new NameAtom(fkgozf.fmodpk(612218));
			array[fkgozg.fmodpn(380)] = new NameAtom(fkgozf.fmodpk(611969));
			array[fkgozg.fmodpn(328)] = new NameAtom(fkgozf.fmodpk(611972));
			array[fkgozg.fmodpn(404)] = new NameAtom(fkgozf.fmodpk(611979));
			array[fkgozg.fmodpn(400)] = new NameAtom(fkgozf.fmodpk(611986));
			array[fkgozg.fmodpn(385)] = new NameAtom(fkgozf.fmodpk(611997));
			array[fkgozg.fmodpn(388)] = new NameAtom(fkgozf.fmodpk(612007));
			array[fkgozg.fmodpn(341)] = new NameAtom(fkgozf.fmodpk(612017));
			array[fkgozg.fmodpn(323)] = new NameAtom(fkgozf.fmodpk(612027));
			array[fkgozg.fmodpn(3278)] = new NameAtom(fkgozf.fmodpk(612036));
			array[fkgozg.fmodpn(331)] = new NameAtom(fkgozf.fmodpk(612041));
			array[fkgozg.fmodpn(378)] = new NameAtom(fkgozf.fmodpk(612049));
			array[fkgozg.fmodpn(401)] = new NameAtom(fkgozf.fmodpk(612050));
			array[fkgozg.fmodpn(342)] = new NameAtom(fkgozf.fmodpk(612059));
			// These atoms are created with new, not through a table. An atom returned by Add is
			// therefore the same object as a well-known one only if jgjdrf puts these very
			// instances into the table.
			s_wellKnown = array;
			// s_wellKnown is assigned first, so anything jgjdrf reads from it while building the
			// table is already filled in.
			s_table = jgjdrf();
		}
	}
}
