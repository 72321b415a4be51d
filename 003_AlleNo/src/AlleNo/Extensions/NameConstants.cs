/*
 * Builds a fixed, three-level set of values once and exposes them as read-only static fields. Root
 * is built from one maffyx.tirrdy result. Every other field takes the text of an earlier-assigned
 * field and appends a further tirrdy result: RootPart1–4, SecondBase and ThirdBase build on Root,
 * and the numbered parts build on SecondBase or ThirdBase. Because each derived value reads an
 * earlier field, the static constructor must assign the fields in dependency order.
 */
namespace AlleNo.Extensions {
	/// <summary>
	/// Sealed, with a private instance constructor, so it only holds static state and can be
	/// neither instantiated nor derived from.
	/// </summary>
	internal sealed class NameConstants {
		/// <summary>
		/// Prefix that every other field in this class starts from, directly or through SecondBase
		/// or ThirdBase.
		/// </summary>
		public static readonly maffwk Root;
		public static readonly maffwk RootPart1;
		public static readonly maffwk RootPart2;
		public static readonly maffwk RootPart3;
		public static readonly maffwk RootPart4;
		/// <summary>
		/// Base for SecondBasePart1–21: Root's text followed by the segment from the argument pair
		/// (175371, 1070).
		/// </summary>
		public static readonly maffwk SecondBase;
		public static readonly maffwk SecondBasePart1;
		public static readonly maffwk SecondBasePart2;
		public static readonly maffwk SecondBasePart3;
		public static readonly maffwk SecondBasePart4;
		public static readonly maffwk SecondBasePart5;
		public static readonly maffwk SecondBasePart6;
		public static readonly maffwk SecondBasePart7;
		public static readonly maffwk SecondBasePart8;
		public static readonly maffwk SecondBasePart9;
		public static readonly maffwk SecondBasePart10;
		public static readonly maffwk SecondBasePart11;
		public static readonly maffwk SecondBasePart12;
		public static readonly maffwk SecondBasePart13;
		public static readonly maffwk SecondBasePart14;
		public static readonly maffwk SecondBasePart15;
		public static readonly maffwk SecondBasePart16;
		public static readonly maffwk SecondBasePart17;
		public static readonly maffwk SecondBasePart18;
		public static readonly maffwk SecondBasePart19;
		public static readonly maffwk SecondBasePart20;
		public static readonly maffwk SecondBasePart21;
		/// <summary>
		/// Appends to Root the result of the same tirrdy call (174841, 2963) that SecondBasePart3
		/// appends to SecondBase.
		/// </summary>
		public static readonly maffwk ThirdBase;
		public static readonly maffwk ThirdBasePart1;
		public static readonly maffwk ThirdBasePart2;
		public static readonly maffwk ThirdBasePart3;
		public static readonly maffwk ThirdBasePart4;
		private NameConstants() {}

		/// <summary>
		/// Runs once, before the first access to any of these fields. Each assignment reads only
		/// fields set above it, so moving a line above its base would make it read null.
		/// </summary>
		static NameConstants() {
			// Assigned first because all the remaining fields read it.
			NameConstants.Root = new maffwk(maffyx.tirrdy(maflmp.lhgapx(175472), maflmq.lhgaqa(2958)));
			// Root was just set by new, so the null-conditional never applies here. If Root were
			// null, ToString would be skipped and string concatenation would treat the null as
			// empty, leaving only the appended segment.
			NameConstants.RootPart1 = new maffwk(NameConstants.Root?.ToString() + maffyx.tirrdy(maflmp.lhgapx(175423), maflmq.lhgaqa(2959)));
			NameConstants.RootPart2 = new maffwk(NameConstants.Root?.ToString() + maffyx.tirrdy(maflmp.lhgapx(175404), maflmq.lhgaqa(2960)));
			NameConstants.RootPart3 = new maffwk(NameConstants.Root?.ToString() + maffyx.tirrdy(maflmp.lhgapx(175393), maflmq.lhgaqa(2961)));
			NameConstants.RootPart4 = new maffwk(NameConstants.Root?.ToString() + maffyx.tirrdy(maflmp.lhgapx(175382), maflmq.lhgaqa(2962)));
			// Must come before the 21 SecondBase parts below, which all read it.
			NameConstants.SecondBase = new maffwk(NameConstants.Root?.ToString() + maffyx.tirrdy(maflmp.lhgapx(175371), maflmq.lhgaqa(1070)));
			// Uses the same argument pair as SecondBase itself, so this value is SecondBase's text
			// with that same tirrdy call's result appended a second time.
			NameConstants.SecondBasePart1 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(175371), maflmq.lhgaqa(1070)));
			NameConstants.SecondBasePart2 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(175362), maflmq.lhgaqa(937)));
			NameConstants.SecondBasePart3 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174841), maflmq.lhgaqa(2963)));
			NameConstants.SecondBasePart4 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174832), maflmq.lhgaqa(2598)));
			NameConstants.SecondBasePart5 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174831), maflmq.lhgaqa(2964)));
			NameConstants.SecondBasePart6 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174822), maflmq.lhgaqa(2965)));
			NameConstants.SecondBasePart7 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174813), maflmq.lhgaqa(2966)));
			NameConstants.SecondBasePart8 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174804), maflmq.lhgaqa(940)));
			NameConstants.SecondBasePart9 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174798), maflmq.lhgaqa(1433)));
			NameConstants.SecondBasePart10 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174784), maflmq.lhgaqa(2967)));
			NameConstants.SecondBasePart11 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174778), maflmq.lhgaqa(2968)));
			NameConstants.SecondBasePart12 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174764), maflmq.lhgaqa(229)));
			NameConstants.SecondBasePart13 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174758), maflmq.lhgaqa(2969)));
			NameConstants.SecondBasePart14 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174744), maflmq.lhgaqa(2810)));
			NameConstants.SecondBasePart15 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174738), maflmq.lhgaqa(2970)));
			NameConstants.SecondBasePart16 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174724), maflmq.lhgaqa(1659)));
			NameConstants.SecondBasePart17 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174718), maflmq.lhgaqa(2295)));
			NameConstants.SecondBasePart18 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174704), maflmq.lhgaqa(1265)));
			NameConstants.SecondBasePart19 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174698), maflmq.lhgaqa(2971)));
			NameConstants.SecondBasePart20 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174684), maflmq.lhgaqa(2972)));
			NameConstants.SecondBasePart21 = new maffwk(NameConstants.SecondBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174678), maflmq.lhgaqa(2973)));
			// Assigned after every SecondBase part and before the four ThirdBase parts that read
			// it.
			NameConstants.ThirdBase = new maffwk(NameConstants.Root?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174841), maflmq.lhgaqa(2963)));
			// ThirdBasePart1–4 use the same argument pairs, in the same order, as
			// SecondBasePart1–4. They differ from those fields only in being appended to ThirdBase
			// rather than SecondBase.
			NameConstants.ThirdBasePart1 = new maffwk(NameConstants.ThirdBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(175371), maflmq.lhgaqa(1070)));
			NameConstants.ThirdBasePart2 = new maffwk(NameConstants.ThirdBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(175362), maflmq.lhgaqa(937)));
			NameConstants.ThirdBasePart3 = new maffwk(NameConstants.ThirdBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174841), maflmq.lhgaqa(2963)));
			NameConstants.ThirdBasePart4 = new maffwk(NameConstants.ThirdBase?.ToString() + maffyx.tirrdy(maflmp.lhgapx(174832), maflmq.lhgaqa(2598)));
		}
	}
}
