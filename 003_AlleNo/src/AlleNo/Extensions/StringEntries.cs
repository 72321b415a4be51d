/*
 * Builds a fixed table of fifty-eight read-only static pymnxu values once, when the type is first
 * used. Each value is made by passing the results of pymsgz.mckicg and pymsha.mckicj, each given
 * an integer argument, to pymoah.vflain, and wrapping that string in a new pymnxu. Many entries
 * take the ToString text of an earlier entry as a prefix and add a further piece. This forms
 * prefix families rooted at Entry07, Entry12, Entry13, Entry34, Entry44 and Entry49. Because of
 * this chaining, each base entry must be assigned before any entry that reads it.
 */
namespace AlleNo.Extensions
{
	/// <summary>
	/// Declared abstract with only static members, so it cannot be instantiated and serves purely
	/// as a holder. Callers reach the values through the class name.
	/// </summary>
	internal abstract class StringEntries
	{
		/// <summary>
		/// Entry00 through Entry07 are standalone values with no prefix. Entry07 also serves as the
		/// prefix for Entry08 through Entry11.
		/// </summary>
		public static readonly pymnxu Entry00;

		public static readonly pymnxu Entry01;

		public static readonly pymnxu Entry02;

		public static readonly pymnxu Entry03;

		public static readonly pymnxu Entry04;

		public static readonly pymnxu Entry05;

		public static readonly pymnxu Entry06;

		public static readonly pymnxu Entry07;

		public static readonly pymnxu Entry08;

		public static readonly pymnxu Entry09;

		public static readonly pymnxu Entry10;

		public static readonly pymnxu Entry11;

		/// <summary>
		/// Entry12 is standalone and is the root for two families: Entry13 directly and Entry34
		/// directly.
		/// </summary>
		public static readonly pymnxu Entry12;

		/// <summary>
		/// Entry13 is Entry12's text plus one piece, and is the prefix for Entry14 through Entry33,
		/// the largest family in the table.
		/// </summary>
		public static readonly pymnxu Entry13;

		public static readonly pymnxu Entry14;

		public static readonly pymnxu Entry15;

		public static readonly pymnxu Entry16;

		public static readonly pymnxu Entry17;

		public static readonly pymnxu Entry18;

		public static readonly pymnxu Entry19;

		public static readonly pymnxu Entry20;

		public static readonly pymnxu Entry21;

		public static readonly pymnxu Entry22;

		public static readonly pymnxu Entry23;

		public static readonly pymnxu Entry24;

		public static readonly pymnxu Entry25;

		public static readonly pymnxu Entry26;

		public static readonly pymnxu Entry27;

		public static readonly pymnxu Entry28;

		public static readonly pymnxu Entry29;

		public static readonly pymnxu Entry30;

		public static readonly pymnxu Entry31;

		public static readonly pymnxu Entry32;

		public static readonly pymnxu Entry33;

		/// <summary>
		/// Entry34 is Entry12's text plus one piece, and is the prefix for Entry35 through Entry41.
		/// </summary>
		public static readonly pymnxu Entry34;

		public static readonly pymnxu Entry35;

		public static readonly pymnxu Entry36;

		public static readonly pymnxu Entry37;

		public static readonly pymnxu Entry38;

		public static readonly pymnxu Entry39;

		public static readonly pymnxu Entry40;

		public static readonly pymnxu Entry41;

		/// <summary>
		/// Entry42 and Entry43 are standalone, with no prefix and nothing built on them.
		/// </summary>
		public static readonly pymnxu Entry42;

		public static readonly pymnxu Entry43;

		/// <summary>
		/// Entry44 is standalone and is the prefix for Entry45 through Entry47.
		/// </summary>
		public static readonly pymnxu Entry44;

		public static readonly pymnxu Entry45;

		public static readonly pymnxu Entry46;

		public static readonly pymnxu Entry47;

		/// <summary>
		/// Entry48 is standalone, with no prefix and nothing built on it.
		/// </summary>
		public static readonly pymnxu Entry48;

		/// <summary>
		/// Entry49 is standalone and is the prefix for Entry50 through Entry57.
		/// </summary>
		public static readonly pymnxu Entry49;

		public static readonly pymnxu Entry50;

		public static readonly pymnxu Entry51;

		public static readonly pymnxu Entry52;

		public static readonly pymnxu Entry53;

		public static readonly pymnxu Entry54;

		public static readonly pymnxu Entry55;

		public static readonly pymnxu Entry56;

		public static readonly pymnxu Entry57;


		/// <summary>
		/// Runs once, before the first access to any static field of this class. The assignments
		/// execute top to bottom, so any entry used as a prefix must be assigned on an earlier
		/// line. If a base line is moved below its dependants, they read a null field and silently
		/// lose the prefix.
		/// </summary>
		static StringEntries()
		{
			// Standalone form: one pymoah.vflain result wrapped directly, with no earlier entry
			// involved.
			Entry00 = new pymnxu(pymoah.vflain(pymsgz.mckicg(180095), pymsha.mckicj(2669)));
			Entry01 = new pymnxu(pymoah.vflain(pymsgz.mckicg(180123), pymsha.mckicj(2673)));
			Entry02 = new pymnxu(pymoah.vflain(pymsgz.mckicg(179311), pymsha.mckicj(60)));
			Entry03 = new pymnxu(pymoah.vflain(pymsgz.mckicg(180187), pymsha.mckicj(2672)));
			Entry04 = new pymnxu(pymoah.vflain(pymsgz.mckicg(179247), pymsha.mckicj(2674)));
			Entry05 = new pymnxu(pymoah.vflain(pymsgz.mckicg(179439), pymsha.mckicj(2675)));
			Entry06 = new pymnxu(pymoah.vflain(pymsgz.mckicg(179991), pymsha.mckicj(2671)));
			Entry07 = new pymnxu(pymoah.vflain(pymsgz.mckicg(180035), pymsha.mckicj(2670)));
			// Prefixed form: if Entry07 is null the conditional yields null, and C# string
			// concatenation treats null as empty, so only the suffix remains. The suffix pair
			// (179379, 2676) here is reused with Entry13, Entry34 and Entry49 as prefixes.
			Entry08 = new pymnxu((Entry07 != null ? Entry07.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179379), pymsha.mckicj(2676)));
			Entry09 = new pymnxu((Entry07 != null ? Entry07.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179370), pymsha.mckicj(2677)));
			Entry10 = new pymnxu((Entry07 != null ? Entry07.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179361), pymsha.mckicj(2669)));
			Entry11 = new pymnxu((Entry07 != null ? Entry07.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179352), pymsha.mckicj(2229)));
			// Entry12 has no prefix and must stay above Entry13 and Entry34, which both read it.
			Entry12 = new pymnxu(pymoah.vflain(pymsgz.mckicg(179359), pymsha.mckicj(2678)));
			// Entry13 is a second-level value, since its own prefix Entry12 is itself a base.
			Entry13 = new pymnxu((Entry12 != null ? Entry12.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179565), pymsha.mckicj(2679)));
			// The next four suffix pairs repeat, in the same order, the ones appended to Entry07
			// for Entry08 through Entry11. This gives parallel members for each base.
			Entry14 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179379), pymsha.mckicj(2676)));
			Entry15 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179370), pymsha.mckicj(2677)));
			Entry16 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179361), pymsha.mckicj(2669)));
			Entry17 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179352), pymsha.mckicj(2229)));
			// The pairs from (179556, 2680) onward form a second shared run. Entry34 reuses its
			// first three pairs, and Entry49 reuses its first four.
			Entry18 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179556), pymsha.mckicj(2680)));
			Entry19 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179547), pymsha.mckicj(2681)));
			Entry20 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179538), pymsha.mckicj(2682)));
			Entry21 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179529), pymsha.mckicj(2683)));
			Entry22 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179520), pymsha.mckicj(236)));
			Entry23 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179527), pymsha.mckicj(2684)));
			Entry24 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179505), pymsha.mckicj(2504)));
			Entry25 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179499), pymsha.mckicj(2685)));
			Entry26 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179493), pymsha.mckicj(2686)));
			Entry27 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179487), pymsha.mckicj(2687)));
			Entry28 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179465), pymsha.mckicj(2688)));
			Entry29 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179459), pymsha.mckicj(2689)));
			Entry30 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179709), pymsha.mckicj(2690)));
			Entry31 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179703), pymsha.mckicj(2691)));
			Entry32 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179681), pymsha.mckicj(2692)));
			Entry33 = new pymnxu((Entry13 != null ? Entry13.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179675), pymsha.mckicj(2693)));
			// Entry34 is built on Entry12 rather than Entry13, using the same suffix pair as
			// Entry08. It must be assigned before Entry35 through Entry41.
			Entry34 = new pymnxu((Entry12 != null ? Entry12.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179379), pymsha.mckicj(2676)));
			// Entry35 appends the pair (179379, 2676) to Entry34, which already ended with that
			// same pair. So Entry35 is Entry12's text followed by that piece twice.
			Entry35 = new pymnxu((Entry34 != null ? Entry34.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179379), pymsha.mckicj(2676)));
			Entry36 = new pymnxu((Entry34 != null ? Entry34.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179370), pymsha.mckicj(2677)));
			Entry37 = new pymnxu((Entry34 != null ? Entry34.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179361), pymsha.mckicj(2669)));
			Entry38 = new pymnxu((Entry34 != null ? Entry34.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179352), pymsha.mckicj(2229)));
			Entry39 = new pymnxu((Entry34 != null ? Entry34.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179556), pymsha.mckicj(2680)));
			Entry40 = new pymnxu((Entry34 != null ? Entry34.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179547), pymsha.mckicj(2681)));
			Entry41 = new pymnxu((Entry34 != null ? Entry34.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179538), pymsha.mckicj(2682)));
			// Entry42 and Entry43 take no prefix, so moving them does not affect any other entry.
			Entry42 = new pymnxu(pymoah.vflain(pymsgz.mckicg(179669), pymsha.mckicj(631)));
			Entry43 = new pymnxu(pymoah.vflain(pymsgz.mckicg(179609), pymsha.mckicj(2694)));
			// Entry44 has no prefix. Its family takes only three suffixes: the (179370, 2677) and
			// (179361, 2669) pairs, plus (179459, 2689), which Entry29 also uses.
			Entry44 = new pymnxu(pymoah.vflain(pymsgz.mckicg(178797), pymsha.mckicj(2695)));
			Entry45 = new pymnxu((Entry44 != null ? Entry44.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179370), pymsha.mckicj(2677)));
			Entry46 = new pymnxu((Entry44 != null ? Entry44.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179361), pymsha.mckicj(2669)));
			Entry47 = new pymnxu((Entry44 != null ? Entry44.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179459), pymsha.mckicj(2689)));
			// Entry48 has no prefix and nothing reads it during initialisation.
			Entry48 = new pymnxu(pymoah.vflain(pymsgz.mckicg(178743), pymsha.mckicj(2696)));
			// Entry49 has no prefix and must precede Entry50 through Entry57, which all read it.
			Entry49 = new pymnxu(pymoah.vflain(pymsgz.mckicg(178939), pymsha.mckicj(2586)));
			Entry50 = new pymnxu((Entry49 != null ? Entry49.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179379), pymsha.mckicj(2676)));
			Entry51 = new pymnxu((Entry49 != null ? Entry49.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179370), pymsha.mckicj(2677)));
			Entry52 = new pymnxu((Entry49 != null ? Entry49.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179361), pymsha.mckicj(2669)));
			Entry53 = new pymnxu((Entry49 != null ? Entry49.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179352), pymsha.mckicj(2229)));
			Entry54 = new pymnxu((Entry49 != null ? Entry49.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179556), pymsha.mckicj(2680)));
			Entry55 = new pymnxu((Entry49 != null ? Entry49.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179547), pymsha.mckicj(2681)));
			Entry56 = new pymnxu((Entry49 != null ? Entry49.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179538), pymsha.mckicj(2682)));
			// Entry57 is the last assignment. Adding an entry that builds on another requires
			// placing it after its base within this constructor.
			Entry57 = new pymnxu((Entry49 != null ? Entry49.ToString() : null) + pymoah.vflain(pymsgz.mckicg(179529), pymsha.mckicj(2683)));
		}
	}
}
