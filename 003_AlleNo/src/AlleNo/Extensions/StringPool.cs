/*
 * Gives out PooledString objects from two sources: a fixed array, filled once by the static
 * constructor and read by a numeric id, and a shared StringTable that returns one stored instance
 * per distinct text and adds a new one on first request. The static constructor runs before any of
 * the three methods can touch either field, so both are ready on the first call. The full-string
 * GetString checks for null first, while the length overload hands its arguments straight to the
 * table.
 */
namespace AlleNo.Extensions;

internal static partial class StringPool
{
	/// <summary>
	/// Returns the table's stored instance for this text; asking twice with equal text yields the
	/// instance created by the first call, because StringTable.Get adds only on a miss.
	/// </summary>
	internal static PooledString GetString(string text)
	{
		// A null text would fail inside the table's hash step when it reads Length, so it is
		// stopped here with the exception mafhuf.vtclcz() returns.
		if (text == null)
		{
			throw mafhuf.vtclcz();
		}
		return table.Get(text);
	}

	/// <summary>
	/// The table hashes and compares only characters below index length, and on a miss stores a
	/// Substring of text of that length rather than text itself. No null or range check happens
	/// here, so a null text or a length larger than text.Length makes the table's indexing or
	/// Substring throw.
	/// </summary>
	internal static PooledString GetString(string text, int length)
	{
		return table.Get(text, length);
	}

	/// <summary>
	/// Reads the slot for id from the array the static constructor filled, with no bounds or null
	/// check; an id whose integer value lies outside the array raises IndexOutOfRangeException, and
	/// a slot that no line of the constructor assigns returns null.
	/// </summary>
	internal static PooledString GetPredefined(mafhuq id)
	{
		return predefined[(int)id];
	}

	/// <summary>
	/// Fills the predefined slots one by one, each index and each text coming from a numbered call,
	/// then creates the table; C# runs this once, before the first use of any static member of
	/// StringPool.
	/// </summary>
	static StringPool()
	{
		// The array length and every index below come from maflmq.lhgaqa, so a new slot's index
		// must stay below the length this call returns, or the assignment throws during type
		// initialization and StringPool becomes unusable.
		var array = new PooledString[maflmq.lhgaqa(677)];
		// Each line writes its own slot, so the order of these lines does not matter, but two
		// lines naming the same index would leave only the later text in it.
		array[maflmq.lhgaqa(1)] = new PooledString(maflmp.lhgapx(619756));
		array[maflmq.lhgaqa(0)] = new PooledString(maflmp.lhgapx(619754));
		array[maflmq.lhgaqa(5)] = new PooledString(maflmp.lhgapx(619747));
		array[maflmq.lhgaqa(6)] = new PooledString(maflmp.lhgapx(619738));
		array[maflmq.lhgaqa(7)] = new PooledString(maflmp.lhgapx(619732));
		array[maflmq.lhgaqa(4)] = new PooledString(maflmp.lhgapx(619735));
		array[maflmq.lhgaqa(20)] = new PooledString(maflmp.lhgapx(619729));
		array[maflmq.lhgaqa(19)] = new PooledString(maflmp.lhgapx(619731));
		array[maflmq.lhgaqa(8)] = new PooledString(maflmp.lhgapx(619721));
		array[maflmq.lhgaqa(26)] = new PooledString(maflmp.lhgapx(619719));
		array[maflmq.lhgaqa(22)] = new PooledString(maflmp.lhgapx(619709));
		array[maflmq.lhgaqa(25)] = new PooledString(maflmp.lhgapx(619707));
		array[maflmq.lhgaqa(32)] = new PooledString(maflmp.lhgapx(619697));
		array[maflmq.lhgaqa(21)] = new PooledString(maflmp.lhgapx(619695));
		array[maflmq.lhgaqa(33)] = new PooledString(maflmp.lhgapx(619686));
		array[maflmq.lhgaqa(30)] = new PooledString(maflmp.lhgapx(619677));
		array[maflmq.lhgaqa(34)] = new PooledString(maflmp.lhgapx(619674));
		array[maflmq.lhgaqa(35)] = new PooledString(maflmp.lhgapx(619665));
		array[maflmq.lhgaqa(36)] = new PooledString(maflmp.lhgapx(619657));
		array[maflmq.lhgaqa(37)] = new PooledString(maflmp.lhgapx(619648));
		array[maflmq.lhgaqa(24)] = new PooledString(maflmp.lhgapx(619636));
		array[maflmq.lhgaqa(38)] = new PooledString(maflmp.lhgapx(619624));
		array[maflmq.lhgaqa(3)] = new PooledString(maflmp.lhgapx(619613));
		array[maflmq.lhgaqa(870)] = new PooledString(maflmp.lhgapx(619598));
		array[maflmq.lhgaqa(286)] = new PooledString(maflmp.lhgapx(619576));
		array[maflmq.lhgaqa(302)] = new PooledString(maflmp.lhgapx(619565));
		array[maflmq.lhgaqa(47)] = new PooledString(maflmp.lhgapx(619554));
		array[maflmq.lhgaqa(316)] = new PooledString(maflmp.lhgapx(619542));
		array[maflmq.lhgaqa(288)] = new PooledString(maflmp.lhgapx(619525));
		array[maflmq.lhgaqa(305)] = new PooledString(maflmp.lhgapx(620025));
		array[maflmq.lhgaqa(306)] = new PooledString(maflmp.lhgapx(620013));
		array[maflmq.lhgaqa(310)] = new PooledString(maflmp.lhgapx(620000));
		array[maflmq.lhgaqa(28)] = new PooledString(maflmp.lhgapx(619991));
		array[maflmq.lhgaqa(301)] = new PooledString(maflmp.lhgapx(619973));
		array[maflmq.lhgaqa(287)] = new PooledString(maflmp.lhgapx(619962));
		array[maflmq.lhgaqa(303)] = new PooledString(maflmp.lhgapx(619951));
		array[maflmq.lhgaqa(361)] = new PooledString(maflmp.lhgapx(619933));
		array[maflmq.lhgaqa(39)] = new PooledString(maflmp.lhgapx(619927));
		array[maflmq.lhgaqa(40)] = new PooledString(maflmp.lhgapx(619914));
		array[maflmq.lhgaqa(41)] = new PooledString(maflmp.lhgapx(619902));
		array[maflmq.lhgaqa(42)] = new PooledString(maflmp.lhgapx(619884));
		array[maflmq.lhgaqa(2190)] = new PooledString(maflmp.lhgapx(619875));
		array[maflmq.lhgaqa(336)] = new PooledString(maflmp.lhgapx(619863));
		array[maflmq.lhgaqa(367)] = new PooledString(maflmp.lhgapx(619837));
		array[maflmq.lhgaqa(324)] = new PooledString(maflmp.lhgapx(619816));
		array[maflmq.lhgaqa(43)] = new PooledString(maflmp.lhgapx(619808));
		array[maflmq.lhgaqa(44)] = new PooledString(maflmp.lhgapx(619801));
		array[maflmq.lhgaqa(45)] = new PooledString(maflmp.lhgapx(619791));
		array[maflmq.lhgaqa(31)] = new PooledString(maflmp.lhgapx(619782));
		array[maflmq.lhgaqa(46)] = new PooledString(maflmp.lhgapx(619778));
		array[maflmq.lhgaqa(2191)] = new PooledString(maflmp.lhgapx(619253));
		array[maflmq.lhgaqa(371)] = new PooledString(maflmp.lhgapx(619247));
		array[maflmq.lhgaqa(368)] = new PooledString(maflmp.lhgapx(619230));
		array[maflmq.lhgaqa(362)] = new PooledString(maflmp.lhgapx(619208));
		array[maflmq.lhgaqa(376)] = new PooledString(maflmp.lhgapx(619201));
		array[maflmq.lhgaqa(330)] = new PooledString(maflmp.lhgapx(619190));
		array[maflmq.lhgaqa(289)] = new PooledString(maflmp.lhgapx(619180));
		array[maflmq.lhgaqa(322)] = new PooledString(maflmp.lhgapx(619174));
		array[maflmq.lhgaqa(290)] = new PooledString(maflmp.lhgapx(619152));
		array[maflmq.lhgaqa(323)] = new PooledString(maflmp.lhgapx(619154));
		array[maflmq.lhgaqa(375)] = new PooledString(maflmp.lhgapx(619150));
		array[maflmq.lhgaqa(387)] = new PooledString(maflmp.lhgapx(619141));
		array[maflmq.lhgaqa(328)] = new PooledString(maflmp.lhgapx(619135));
		array[maflmq.lhgaqa(321)] = new PooledString(maflmp.lhgapx(619120));
		array[maflmq.lhgaqa(23)] = new PooledString(maflmp.lhgapx(619112));
		array[maflmq.lhgaqa(48)] = new PooledString(maflmp.lhgapx(619103));
		array[maflmq.lhgaqa(329)] = new PooledString(maflmp.lhgapx(619090));
		array[maflmq.lhgaqa(320)] = new PooledString(maflmp.lhgapx(619081));
		array[maflmq.lhgaqa(379)] = new PooledString(maflmp.lhgapx(619072));
		array[maflmq.lhgaqa(403)] = new PooledString(maflmp.lhgapx(619065));
		array[maflmq.lhgaqa(389)] = new PooledString(maflmp.lhgapx(619049));
		array[maflmq.lhgaqa(406)] = new PooledString(maflmp.lhgapx(619042));
		array[maflmq.lhgaqa(345)] = new PooledString(maflmp.lhgapx(619026));
		array[maflmq.lhgaqa(407)] = new PooledString(maflmp.lhgapx(619022));
		array[maflmq.lhgaqa(408)] = new PooledString(maflmp.lhgapx(619017));
		array[maflmq.lhgaqa(418)] = new PooledString(maflmp.lhgapx(619517));
		array[maflmq.lhgaqa(381)] = new PooledString(maflmp.lhgapx(619511));
		array[maflmq.lhgaqa(380)] = new PooledString(maflmp.lhgapx(619498));
		array[maflmq.lhgaqa(420)] = new PooledString(maflmp.lhgapx(619490));
		array[maflmq.lhgaqa(2388)] = new PooledString(maflmp.lhgapx(619481));
		array[maflmq.lhgaqa(346)] = new PooledString(maflmp.lhgapx(619479));
		array[maflmq.lhgaqa(442)] = new PooledString(maflmp.lhgapx(619464));
		array[maflmq.lhgaqa(424)] = new PooledString(maflmp.lhgapx(619451));
		array[maflmq.lhgaqa(496)] = new PooledString(maflmp.lhgapx(619439));
		array[maflmq.lhgaqa(344)] = new PooledString(maflmp.lhgapx(619424));
		array[maflmq.lhgaqa(428)] = new PooledString(maflmp.lhgapx(619408));
		array[maflmq.lhgaqa(419)] = new PooledString(maflmp.lhgapx(619403));
		array[maflmq.lhgaqa(353)] = new PooledString(maflmp.lhgapx(619394));
		array[maflmq.lhgaqa(426)] = new PooledString(maflmp.lhgapx(619380));
		array[maflmq.lhgaqa(429)] = new PooledString(maflmp.lhgapx(619378));
		array[maflmq.lhgaqa(512)] = new PooledString(maflmp.lhgapx(619375));
		array[maflmq.lhgaqa(410)] = new PooledString(maflmp.lhgapx(619371));
		array[maflmq.lhgaqa(352)] = new PooledString(maflmp.lhgapx(619361));
		array[maflmq.lhgaqa(411)] = new PooledString(maflmp.lhgapx(619349));
		array[maflmq.lhgaqa(513)] = new PooledString(maflmp.lhgapx(619343));
		array[maflmq.lhgaqa(27)] = new PooledString(maflmp.lhgapx(619334));
		array[maflmq.lhgaqa(409)] = new PooledString(maflmp.lhgapx(619316));
		array[maflmq.lhgaqa(425)] = new PooledString(maflmp.lhgapx(619312));
		array[maflmq.lhgaqa(431)] = new PooledString(maflmp.lhgapx(619301));
		array[maflmq.lhgaqa(436)] = new PooledString(maflmp.lhgapx(619294));
		array[maflmq.lhgaqa(29)] = new PooledString(maflmp.lhgapx(619278));
		array[maflmq.lhgaqa(433)] = new PooledString(maflmp.lhgapx(618745));
		array[maflmq.lhgaqa(651)] = new PooledString(maflmp.lhgapx(618728));
		array[maflmq.lhgaqa(558)] = new PooledString(maflmp.lhgapx(618695));
		// This slot takes a literal empty text directly instead of one fetched through
		// maflmp.lhgapx.
		array[maflmq.lhgaqa(539)] = new PooledString("");
		array[maflmq.lhgaqa(434)] = new PooledString(maflmp.lhgapx(618684));
		array[maflmq.lhgaqa(552)] = new PooledString(maflmp.lhgapx(618681));
		array[maflmq.lhgaqa(626)] = new PooledString(maflmp.lhgapx(618679));
		array[maflmq.lhgaqa(557)] = new PooledString(maflmp.lhgapx(618668));
		array[maflmq.lhgaqa(628)] = new PooledString(maflmp.lhgapx(618665));
		array[maflmq.lhgaqa(561)] = new PooledString(maflmp.lhgapx(618662));
		array[maflmq.lhgaqa(435)] = new PooledString(maflmp.lhgapx(618655));
		array[maflmq.lhgaqa(373)] = new PooledString(maflmp.lhgapx(618640));
		array[maflmq.lhgaqa(559)] = new PooledString(maflmp.lhgapx(618634));
		array[maflmq.lhgaqa(556)] = new PooledString(maflmp.lhgapx(618620));
		array[maflmq.lhgaqa(432)] = new PooledString(maflmp.lhgapx(618614));
		array[maflmq.lhgaqa(637)] = new PooledString(maflmp.lhgapx(618601));
		array[maflmq.lhgaqa(653)] = new PooledString(maflmp.lhgapx(618596));
		array[maflmq.lhgaqa(372)] = new PooledString(maflmp.lhgapx(618588));
		array[maflmq.lhgaqa(672)] = new PooledString(maflmp.lhgapx(618591));
		array[maflmq.lhgaqa(332)] = new PooledString(maflmp.lhgapx(618582));
		// The finished array is stored only after all slots are written; a static readonly field
		// can be assigned only during type initialization.
		predefined = array;
		// The table comes from StringPool.wdvkey() and is the single instance both GetString
		// overloads search and extend, so a string added by one call is found by later calls from
		// anywhere in the program.
		table = StringPool.wdvkey();
	}

	/// <summary>
	/// Indexed by the integer value of a mafhuq id; the field cannot be reassigned after
	/// initialization, but its elements are ordinary array slots.
	/// </summary>
	private static readonly PooledString[] predefined;

	/// <summary>
	/// Shared by all callers; it grows as new texts arrive, and StringTable offers no way to remove
	/// an entry.
	/// </summary>
	private static readonly StringTable table;
}
