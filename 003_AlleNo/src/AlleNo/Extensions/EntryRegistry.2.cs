/*
 * Maps keys to prebuilt pymnzd values through a static Hashtable, and defines nested pymnze
 * singletons whose yxffjr overrides each assemble one pymnzd. Lookup reads entriesByKey, casts the
 * stored object to pymnze and returns its crhtfw member. A caller therefore sees null both for an
 * unknown key and for an entry whose crhtfw is null. Every nested entry class follows one recipe:
 * a private constructor, one static Instance created when the class is initialized, and a yxffjr
 * body. That body puts three pymnrs into a pymnrw, derives a value from it with xenpqi, and adds
 * two more pymnrs.
 */
using System.Collections;

namespace AlleNo.Extensions
{
  /// <summary>
  /// Holds only static state; the nested classes derive from pymnze and are each reached through
  /// their own Instance field, while keyed reads go through entriesByKey.
  /// </summary>
  internal sealed class EntryRegistry
  {
    static readonly IDictionary firstTable;
    /// <summary>
    /// A Hashtable indexer returns null for a missing key instead of throwing, which is what lets
    /// Lookup fall through to its null result.
    /// </summary>
    static readonly IDictionary entriesByKey = new Hashtable();
    static readonly IDictionary thirdTable;
    /// <summary>
    /// Gets its result in two steps. The indexer yields the stored object or null, and the explicit
    /// cast then gives a pymnze or throws InvalidCastException if another type was stored under
    /// key. A null key throws ArgumentNullException from the Hashtable rather than returning null.
    /// </summary>
    public static pymnzd Lookup(pymnxu key)
    {
      pymnze collected = (pymnze) entriesByKey[key];
      // The conditional keeps a missing key from dereferencing null, so only a present entry has
      // its crhtfw member read.
      return collected != null ? collected.crhtfw : null;
    }
    /// <summary>
    /// The private constructor leaves Instance as the only object of this class reachable from
    /// outside it, so every use of Entry01 shares that one object.
    /// </summary>
    internal sealed class Entry01 : pymnze
    {
      Entry01()
      { }
      /// <summary>
      /// Builds a new pymnzd on every call. The pymnzd constructor receives the pymnrw passed as
      /// pymnru, then the value xenpqi computes from it, then two further pymnrs.
      /// </summary>
      protected override pymnzd yxffjr()
      {
        // Each pymnrs pairs the value vflain returns for one mckicg and mckicj pair with the same
        // mckicj(36) argument. Only the two numbers fed to each vflain call change between
        // entries.
        pymnrw parts = new pymnrw(new pymnrs(pymoah.vflain(pymsgz.mckicg(181369), pymsha.mckicj(2719)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(181250), pymsha.mckicj(2720)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(181387), pymsha.mckicj(2721)), pymsha.mckicj(36)));
        // C# evaluates these arguments left to right, so xenpqi sees the finished pymnrw before
        // the two trailing pymnrs are built. If pwiwrl or xenpqi throws, no pymnzd is created and
        // yxffjr ends with that exception.
        return new pymnzd((pymnru) parts, parts.xenpqi(pymnth.pwiwrl(pymoah.vflain(pymsgz.mckicg(181524), pymsha.mckicj(2722)))), new pymnrs(pymoah.vflain(pymsgz.mckicg(180764), pymsha.mckicj(296)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(180901), pymsha.mckicj(173)), pymsha.mckicj(36)));
      }
      /// <summary>
      /// Assigned once when the type is initialized; every later read returns the same object.
      /// </summary>
      internal static readonly pymnze Instance = new Entry01();
    }
    /// <summary>
    /// Same shape as Entry01, with only the numeric arguments changed. Any change to the shared
    /// recipe has to be repeated by hand in each entry class, because nothing in them is factored
    /// out.
    /// </summary>
    internal sealed class Entry02 : pymnze
    {
      Entry02()
      { }
      protected override pymnzd yxffjr()
      {
        pymnrw parts = new pymnrw(new pymnrs(pymoah.vflain(pymsgz.mckicg(180892), pymsha.mckicj(2548)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(181029), pymsha.mckicj(2723)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(181166), pymsha.mckicj(1993)), pymsha.mckicj(36)));
        return new pymnzd((pymnru) parts, parts.xenpqi(pymnth.pwiwrl(pymoah.vflain(pymsgz.mckicg(180279), pymsha.mckicj(2724)))), new pymnrs(pymoah.vflain(pymsgz.mckicg(180543), pymsha.mckicj(2725)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(180664), pymsha.mckicj(127)), pymsha.mckicj(36)));
      }
      internal static readonly pymnze Instance = new Entry02();
    }
    /// <summary>
    /// Has no state of its own beyond Instance, so two calls to yxffjr build two separate pymnzd
    /// objects from identical arguments.
    /// </summary>
    internal sealed class Entry03 : pymnze
    {
      Entry03()
      { }
      protected override pymnzd yxffjr()
      {
        pymnrw parts = new pymnrw(new pymnrs(pymoah.vflain(pymsgz.mckicg(180671), pymsha.mckicj(2582)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(183841), pymsha.mckicj(2726)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(183955), pymsha.mckicj(2727)), pymsha.mckicj(36)));
        return new pymnzd((pymnru) parts, parts.xenpqi(pymnth.pwiwrl(pymoah.vflain(pymsgz.mckicg(184069), pymsha.mckicj(1227)))), new pymnrs(pymoah.vflain(pymsgz.mckicg(183517), pymsha.mckicj(2728)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(183631), pymsha.mckicj(2729)), pymsha.mckicj(36)));
      }
      internal static readonly pymnze Instance = new Entry03();
    }
    /// <summary>
    /// The mckicj(2730) passed for the first part here is also the argument of Entry11's fourth
    /// pymnrs. The mckicj numbers are therefore shared across entries rather than unique to one.
    /// </summary>
    internal sealed class Entry04 : pymnze
    {
      Entry04()
      { }
      protected override pymnzd yxffjr()
      {
        pymnrw parts = new pymnrw(new pymnrs(pymoah.vflain(pymsgz.mckicg(183622), pymsha.mckicj(2730)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(183720), pymsha.mckicj(2223)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(182810), pymsha.mckicj(2731)), pymsha.mckicj(36)));
        return new pymnzd((pymnru) parts, parts.xenpqi(pymnth.pwiwrl(pymoah.vflain(pymsgz.mckicg(182924), pymsha.mckicj(2732)))), new pymnrs(pymoah.vflain(pymsgz.mckicg(182372), pymsha.mckicj(2733)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(182486), pymsha.mckicj(2325)), pymsha.mckicj(36)));
      }
      internal static readonly pymnze Instance = new Entry04();
    }
    internal sealed class Entry05 : pymnze
    {
      Entry05()
      { }
      protected override pymnzd yxffjr()
      {
        // The vflain calls run before each pymnrs constructor, and all three pymnrs are built
        // before the pymnrw. An exception in any of them stops yxffjr before xenpqi runs.
        pymnrw parts = new pymnrw(new pymnrs(pymoah.vflain(pymsgz.mckicg(182477), pymsha.mckicj(1203)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(182567), pymsha.mckicj(2734)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(185969), pymsha.mckicj(2735)), pymsha.mckicj(36)));
        return new pymnzd((pymnru) parts, parts.xenpqi(pymnth.pwiwrl(pymoah.vflain(pymsgz.mckicg(186059), pymsha.mckicj(2736)))), new pymnrs(pymoah.vflain(pymsgz.mckicg(185459), pymsha.mckicj(2648)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(185549), pymsha.mckicj(2737)), pymsha.mckicj(36)));
      }
      internal static readonly pymnze Instance = new Entry05();
    }
    /// <summary>
    /// Sealed with a private constructor like its siblings. Instance cannot be subclassed, and code
    /// outside this class cannot create a second object with new.
    /// </summary>
    internal sealed class Entry06 : pymnze
    {
      Entry06()
      { }
      protected override pymnzd yxffjr()
      {
        pymnrw parts = new pymnrw(new pymnrs(pymoah.vflain(pymsgz.mckicg(185540), pymsha.mckicj(2738)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(185630), pymsha.mckicj(2739)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(184936), pymsha.mckicj(2740)), pymsha.mckicj(36)));
        return new pymnzd((pymnru) parts, parts.xenpqi(pymnth.pwiwrl(pymoah.vflain(pymsgz.mckicg(185026), pymsha.mckicj(2741)))), new pymnrs(pymoah.vflain(pymsgz.mckicg(184426), pymsha.mckicj(2622)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(184516), pymsha.mckicj(766)), pymsha.mckicj(36)));
      }
      internal static readonly pymnze Instance = new Entry06();
    }
    internal sealed class Entry07 : pymnze
    {
      Entry07()
      { }
      protected override pymnzd yxffjr()
      {
        pymnrw parts = new pymnrw(new pymnrs(pymoah.vflain(pymsgz.mckicg(184507), pymsha.mckicj(2742)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(184829), pymsha.mckicj(2743)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(187967), pymsha.mckicj(2744)), pymsha.mckicj(36)));
        // The value passed to pwiwrl is computed like the pymnrs values, through vflain, but it is
        // not wrapped with mckicj(36). It goes through pwiwrl and then xenpqi instead.
        return new pymnzd((pymnru) parts, parts.xenpqi(pymnth.pwiwrl(pymoah.vflain(pymsgz.mckicg(188273), pymsha.mckicj(2745)))), new pymnrs(pymoah.vflain(pymsgz.mckicg(187625), pymsha.mckicj(2746)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(187691), pymsha.mckicj(946)), pymsha.mckicj(36)));
      }
      internal static readonly pymnze Instance = new Entry07();
    }
    internal sealed class Entry08 : pymnze
    {
      Entry08()
      { }
      protected override pymnzd yxffjr()
      {
        pymnrw parts = new pymnrw(new pymnrs(pymoah.vflain(pymsgz.mckicg(187682), pymsha.mckicj(2747)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(186980), pymsha.mckicj(2313)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(187046), pymsha.mckicj(2748)), pymsha.mckicj(36)));
        // Of the four vflain results in this return, only the first reaches pymnzd indirectly,
        // through pwiwrl and xenpqi; the other two become pymnrs passed as they are.
        return new pymnzd((pymnru) parts, parts.xenpqi(pymnth.pwiwrl(pymoah.vflain(pymsgz.mckicg(187352), pymsha.mckicj(2749)))), new pymnrs(pymoah.vflain(pymsgz.mckicg(186704), pymsha.mckicj(2750)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(186770), pymsha.mckicj(688)), pymsha.mckicj(36)));
      }
      internal static readonly pymnze Instance = new Entry08();
    }
    internal sealed class Entry09 : pymnze
    {
      Entry09()
      { }
      protected override pymnzd yxffjr()
      {
        pymnrw parts = new pymnrw(new pymnrs(pymoah.vflain(pymsgz.mckicg(186761), pymsha.mckicj(2751)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(190107), pymsha.mckicj(2752)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(190381), pymsha.mckicj(927)), pymsha.mckicj(36)));
        // The pymnrw cast to pymnru is the same object xenpqi was called on, so pymnzd receives
        // both the pymnrw and a value derived from it.
        return new pymnzd((pymnru) parts, parts.xenpqi(pymnth.pwiwrl(pymoah.vflain(pymsgz.mckicg(189631), pymsha.mckicj(2753)))), new pymnrs(pymoah.vflain(pymsgz.mckicg(189143), pymsha.mckicj(2288)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(189401), pymsha.mckicj(2754)), pymsha.mckicj(36)));
      }
      internal static readonly pymnze Instance = new Entry09();
    }
    internal sealed class Entry10 : pymnze
    {
      Entry10()
      { }
      protected override pymnzd yxffjr()
      {
        pymnrw parts = new pymnrw(new pymnrs(pymoah.vflain(pymsgz.mckicg(189392), pymsha.mckicj(2755)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(188642), pymsha.mckicj(1665)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(188916), pymsha.mckicj(2756)), pymsha.mckicj(36)));
        // As in every entry, the last four constructor arguments are built fresh here and are not
        // cached between calls.
        return new pymnzd((pymnru) parts, parts.xenpqi(pymnth.pwiwrl(pymoah.vflain(pymsgz.mckicg(192006), pymsha.mckicj(2757)))), new pymnrs(pymoah.vflain(pymsgz.mckicg(191518), pymsha.mckicj(2758)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(191776), pymsha.mckicj(2262)), pymsha.mckicj(36)));
      }
      internal static readonly pymnze Instance = new Entry10();
    }
    internal sealed class Entry11 : pymnze
    {
      Entry11()
      { }
      protected override pymnzd yxffjr()
      {
        pymnrw parts = new pymnrw(new pymnrs(pymoah.vflain(pymsgz.mckicg(191783), pymsha.mckicj(2759)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(191225), pymsha.mckicj(336)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(191451), pymsha.mckicj(2760)), pymsha.mckicj(36)));
        // The fourth pymnrs uses mckicj(2730), the same number Entry04 feeds into its first part.
        return new pymnzd((pymnru) parts, parts.xenpqi(pymnth.pwiwrl(pymoah.vflain(pymsgz.mckicg(190650), pymsha.mckicj(2761)))), new pymnrs(pymoah.vflain(pymsgz.mckicg(194418), pymsha.mckicj(2730)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(193620), pymsha.mckicj(1029)), pymsha.mckicj(36)));
      }
      internal static readonly pymnze Instance = new Entry11();
    }
    internal sealed class Entry12 : pymnze
    {
      Entry12()
      { }
      protected override pymnzd yxffjr()
      {
        pymnrw parts = new pymnrw(new pymnrs(pymoah.vflain(pymsgz.mckicg(193611), pymsha.mckicj(284)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(193837), pymsha.mckicj(2265)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(193039), pymsha.mckicj(1496)), pymsha.mckicj(36)));
        // Follows the same argument order as the other entries: the pymnrw, the xenpqi result,
        // then the two trailing pymnrs.
        return new pymnzd((pymnru) parts, parts.xenpqi(pymnth.pwiwrl(pymoah.vflain(pymsgz.mckicg(193505), pymsha.mckicj(2762)))), new pymnrs(pymoah.vflain(pymsgz.mckicg(192921), pymsha.mckicj(2763)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(196475), pymsha.mckicj(2764)), pymsha.mckicj(36)));
      }
      internal static readonly pymnze Instance = new Entry12();
    }
    internal sealed class Entry13 : pymnze
    {
      Entry13()
      { }
      protected override pymnzd yxffjr()
      {
        pymnrw parts = new pymnrw(new pymnrs(pymoah.vflain(pymsgz.mckicg(196466), pymsha.mckicj(2765)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(195828), pymsha.mckicj(2766)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(195190), pymsha.mckicj(2767)), pymsha.mckicj(36)));
        // The two trailing pymnrs here take their mckicg arguments from the 132000s, below the
        // range most other entries use. The way the pymnzd is assembled does not change with these
        // numbers.
        return new pymnzd((pymnru) parts, parts.xenpqi(pymnth.pwiwrl(pymoah.vflain(pymsgz.mckicg(195560), pymsha.mckicj(2768)))), new pymnrs(pymoah.vflain(pymsgz.mckicg(132832), pymsha.mckicj(2769)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(132194), pymsha.mckicj(2770)), pymsha.mckicj(36)));
      }
      internal static readonly pymnze Instance = new Entry13();
    }
    internal sealed class Entry14 : pymnze
    {
      Entry14()
      { }
      protected override pymnzd yxffjr()
      {
        pymnrw parts = new pymnrw(new pymnrs(pymoah.vflain(pymsgz.mckicg(132185), pymsha.mckicj(2771)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(132571), pymsha.mckicj(2772)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(131933), pymsha.mckicj(2773)), pymsha.mckicj(36)));
        // pwiwrl receives mckicj(265) here. The numbers change only which values vflain yields,
        // not the order or number of the pymnzd arguments.
        return new pymnzd((pymnru) parts, parts.xenpqi(pymnth.pwiwrl(pymoah.vflain(pymsgz.mckicg(131295), pymsha.mckicj(265)))), new pymnrs(pymoah.vflain(pymsgz.mckicg(135127), pymsha.mckicj(2774)), pymsha.mckicj(36)), new pymnrs(pymoah.vflain(pymsgz.mckicg(134473), pymsha.mckicj(1280)), pymsha.mckicj(36)));
      }
      /// <summary>
      /// The last singleton in this registry; like the others, it exists from type initialization
      /// until the program ends.
      /// </summary>
      internal static readonly pymnze Instance = new Entry14();
    }
  }
}
