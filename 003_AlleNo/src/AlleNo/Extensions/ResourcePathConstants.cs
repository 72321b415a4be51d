/*
 * Builds a tree of path-like values by string concatenation. A root value comes first; four
 * entries and two group prefixes are appended directly to it, and further entries are appended to
 * each group prefix. Every piece after the root is a suffix produced by fkgjxv.ueyice from a pair
 * of looked-up arguments, and each result is wrapped in a fresh fkgjvi. All of it runs once,
 * during static initialization, in declaration order, so each field can safely read only fields
 * declared above it.
 */
namespace AlleNo.Extensions
{
    using IronXL;
    /// <summary>
    /// Sealed with a private constructor, so it can be neither instantiated nor subclassed; it
    /// serves only as a holder for its static fields.
    /// </summary>
    internal sealed class ResourcePathConstants
    {
        /// <summary>
        /// RootPath is the only field with no prefix. Every other field starts from its ToString()
        /// text, either directly or through a group path.
        /// </summary>
        public static readonly fkgjvi RootPath = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(173401), fkgozg.fmodpn(189)));
        /// <summary>
        /// Declaration order matters here. If RootPath were moved below this line, it would still
        /// be null when this initializer runs. The ?. would then give null, and string
        /// concatenation treats null as empty, so the prefix would drop out silently instead of
        /// throwing.
        /// </summary>
        public static readonly fkgjvi RootEntry1 = new fkgjvi(RootPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173198), fkgozg.fmodpn(3005)));
        public static readonly fkgjvi RootEntry2 = new fkgjvi(RootPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173213), fkgozg.fmodpn(3006)));
        public static readonly fkgjvi RootEntry3 = new fkgjvi(RootPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173224), fkgozg.fmodpn(3007)));
        public static readonly fkgjvi RootEntry4 = new fkgjvi(RootPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173239), fkgozg.fmodpn(3008)));
        public static readonly fkgjvi FirstGroupPath = new fkgjvi(RootPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173250), fkgozg.fmodpn(3009)));
        /// <summary>
        /// FirstGroupEntry1 appends the same suffix pair (173250, 3009) that FirstGroupPath
        /// appended to the root. With root text R and suffix S, FirstGroupPath is R+S and this
        /// entry is R+S+S.
        /// </summary>
        public static readonly fkgjvi FirstGroupEntry1 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173250), fkgozg.fmodpn(3009)));
        /// <summary>
        /// These entries read FirstGroupPath rather than RootPath, so changing the group's suffix
        /// shifts all twenty-one entries at once.
        /// </summary>
        public static readonly fkgjvi FirstGroupEntry2 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173259), fkgozg.fmodpn(3010)));
        public static readonly fkgjvi FirstGroupEntry3 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173264), fkgozg.fmodpn(3011)));
        public static readonly fkgjvi FirstGroupEntry4 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173273), fkgozg.fmodpn(3012)));
        public static readonly fkgjvi FirstGroupEntry5 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173278), fkgozg.fmodpn(3013)));
        public static readonly fkgjvi FirstGroupEntry6 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173287), fkgozg.fmodpn(3014)));
        public static readonly fkgjvi FirstGroupEntry7 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173292), fkgozg.fmodpn(3015)));
        public static readonly fkgjvi FirstGroupEntry8 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173301), fkgozg.fmodpn(3016)));
        public static readonly fkgjvi FirstGroupEntry9 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173311), fkgozg.fmodpn(3017)));
        /// <summary>
        /// Entries 10 to 21 take first arguments in steps of ten, from 173065 to 173175, all below
        /// those of entries 1 to 9. An entry's place in the group comes from its name, not from
        /// these numbers.
        /// </summary>
        public static readonly fkgjvi FirstGroupEntry10 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173065), fkgozg.fmodpn(688)));
        public static readonly fkgjvi FirstGroupEntry11 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173075), fkgozg.fmodpn(3018)));
        public static readonly fkgjvi FirstGroupEntry12 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173085), fkgozg.fmodpn(2456)));
        public static readonly fkgjvi FirstGroupEntry13 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173095), fkgozg.fmodpn(93)));
        public static readonly fkgjvi FirstGroupEntry14 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173105), fkgozg.fmodpn(3019)));
        public static readonly fkgjvi FirstGroupEntry15 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173115), fkgozg.fmodpn(3020)));
        public static readonly fkgjvi FirstGroupEntry16 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173125), fkgozg.fmodpn(3021)));
        public static readonly fkgjvi FirstGroupEntry17 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173135), fkgozg.fmodpn(209)));
        public static readonly fkgjvi FirstGroupEntry18 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173145), fkgozg.fmodpn(1068)));
        public static readonly fkgjvi FirstGroupEntry19 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173155), fkgozg.fmodpn(2917)));
        public static readonly fkgjvi FirstGroupEntry20 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173165), fkgozg.fmodpn(3022)));
        public static readonly fkgjvi FirstGroupEntry21 = new fkgjvi(FirstGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173175), fkgozg.fmodpn(3023)));
        /// <summary>
        /// SecondGroupPath appends to RootPath the same suffix pair (173264, 3011) that
        /// FirstGroupEntry3 uses, so it is a sibling of FirstGroupPath under the root rather than a
        /// child of it.
        /// </summary>
        public static readonly fkgjvi SecondGroupPath = new fkgjvi(RootPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173264), fkgozg.fmodpn(3011)));
        /// <summary>
        /// The four second-group entries reuse the suffix pairs of FirstGroupEntry1 to
        /// FirstGroupEntry4 under the other prefix. As a result, SecondGroupEntry3 appends the very
        /// suffix that SecondGroupPath already ends with.
        /// </summary>
        public static readonly fkgjvi SecondGroupEntry1 = new fkgjvi(SecondGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173250), fkgozg.fmodpn(3009)));
        public static readonly fkgjvi SecondGroupEntry2 = new fkgjvi(SecondGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173259), fkgozg.fmodpn(3010)));
        public static readonly fkgjvi SecondGroupEntry3 = new fkgjvi(SecondGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173264), fkgozg.fmodpn(3011)));
        public static readonly fkgjvi SecondGroupEntry4 = new fkgjvi(SecondGroupPath?.ToString() + fkgjxv.ueyice(fkgozf.fmodpk(173273), fkgozg.fmodpn(3012)));
        private ResourcePathConstants()
        {
        }
    }
}
