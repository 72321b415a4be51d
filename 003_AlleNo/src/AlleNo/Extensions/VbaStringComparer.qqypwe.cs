/*
 * Keeps a process-wide array of preset name atoms and a shared NameAtomTable, both built once by
 * the static constructor. Add passes text to the table, which returns the stored atom when equal
 * text was added before. GetWellKnown looks up a preset atom by its qqypwi value. The preset array
 * is filled in two passes from number pairs, with an empty-string atom written between them.
 */
#nullable enable
namespace AlleNo.Extensions
{
  #nullable disable
  internal static partial class NameAtoms
  {
    /// <summary>
    /// Indexed by a qqypwi value cast to int and filled once in the static constructor.
    /// </summary>
    private static readonly NameAtom[] wellKnownNames;
    /// <summary>
    /// Shared by both Add overloads and assigned as the last step of the static constructor.
    /// </summary>
    private static readonly NameAtomTable nameTable;

    /// <summary>
    /// Null is rejected before hashing with the exception that qqypvx.oiqgvz builds. Any other
    /// string, the empty one included, goes to the table, which returns the existing atom for equal
    /// text or stores a new one.
    /// </summary>
    internal static NameAtom Add(string key)
    {
      if ((key == null ? 0 : 1) == 0)
        throw qqypvx.oiqgvz();
      return NameAtoms.nameTable.Add(key);
    }

    /// <summary>
    /// Interns only the first length characters of key. Unlike the one-argument overload, it does
    /// no null check of its own.
    /// </summary>
    internal static NameAtom Add(string key, int length)
    {
      return NameAtoms.nameTable.Add(key, length);
    }

    /// <summary>
    /// A value outside the array's bounds throws IndexOutOfRangeException. A slot that no Fill pair
    /// and no direct assignment wrote returns null.
    /// </summary>
    internal static NameAtom GetWellKnown(qqypwi id)
    {
      return NameAtoms.wellKnownNames[(int) id];
    }

    /// <summary>
    /// entries is read as pairs: the first number picks the slot through qqytdz.bvtfwh, and the
    /// second picks the text through qqytdy.bvtfwe. An odd-length array would read past its end on
    /// the last pair.
    /// </summary>
    private static void Fill(NameAtom[] names, int[] entries)
    {
      for (int i = 0; i < entries.Length; i += 2)
        names[qqytdz.bvtfwh(entries[i])] = new NameAtom(qqytdy.bvtfwe(entries[i + 1]));
    }

    static NameAtoms()
    {
      // The array size comes from a helper, so every slot index the pairs produce must fall inside
      // it or Fill throws.
      NameAtom[] names = new NameAtom[qqytdz.bvtfwh(404)];
      NameAtoms.Fill(names, new int[]
      {
        1, 597508, 0, 597530, 5, 597523, 6, 597610, 7, 597612, 4, 597615,
        8, 597601, 16, 597603, 9, 597625, 22, 597631, 18, 597621, 21, 597579,
        28, 597569, 17, 597575, 29, 597598, 26, 597589, 30, 597674, 31, 597665,
        32, 597689, 33, 597680, 20, 597644, 34, 597656, 3, 597653, 678, 597734,
        383, 597704, 385, 597701, 43, 597714, 418, 597806, 386, 597821, 382, 597769,
        447, 597765, 846, 597776, 24, 597871, 1255, 597885, 1849, 597834, 644, 597831,
        2212, 597845, 35, 597935, 36, 597946, 37, 597942, 38, 597892, 2213, 597907,
        2214, 597999, 2210, 598005, 1785, 597976, 39, 597968, 40, 596009, 41, 596007,
        27, 596030, 42, 596018, 297, 595981, 294, 595975, 574, 595990, 301, 596088,
        366, 596081, 573, 596046, 368, 596036, 559, 596062, 11, 596128, 1361, 596130,
        365, 596134, 364, 596157, 695, 596151, 369, 596096, 19, 596120, 44, 596119,
        1256, 596194, 2316, 596217, 2317, 596208, 2315, 596169, 1983, 596185, 1421, 596178,
        3144, 596258, 3098, 596262, 2939, 596281, 3090, 596277, 2699, 596239, 3091, 596250,
        3078, 596242, 2449, 596329, 2448, 596335, 290, 596344, 291, 596299, 311, 596295,
        276, 596304, 293, 596384, 306, 596411, 309, 596402, 310, 596364, 283, 596354,
        275, 596359, 282, 596379, 279, 596369, 319, 596461, 295, 596455, 23, 596478,
        292, 596428, 278, 596416, 296, 596445, 277, 596438, 25, 596518, 363, 596489,
        381, 596504, 314, 596607
      });
      // This runs between the two Fill calls, so a pair in the second call with the same slot
      // would overwrite it.
      names[qqytdz.bvtfwh(323)] = new NameAtom("");
      NameAtoms.Fill(names, new int[]
      {
        331, 596596, 316, 596553, 315, 596559, 12, 596548, 321, 596569, 395, 596574,
        14, 596567, 377, 596640, 380, 596666, 334, 596660, 13, 596622, 15, 596633,
        324, 596636, 371, 596628, 392, 596631, 335, 596718
      });
      NameAtoms.wellKnownNames = names;
      // The table is created after the preset array is in place. The static constructor completes
      // before any NameAtoms member runs, so both fields are set by then.
      NameAtoms.nameTable = NameAtoms.lqqgbu();
    }
  }
}
