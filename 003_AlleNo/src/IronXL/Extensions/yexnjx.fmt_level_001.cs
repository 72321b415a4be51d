/*
 * Holds a fixed set of shared values, each built once as a yexnii when the type's static
 * initializer runs. Every value starts from text returned by yexnkv.crgplb, which receives the
 * results of yexryt.qobowp and yexryu.qobowp for a pair of integer keys. Many values are composed:
 * the ToString text of an earlier field is placed in front of a further piece. This makes the
 * fields form prefix families under mykqjc, mykqjh, mykqji, mykqkd, mykqkn and mykqks. Because
 * composed fields read earlier ones, their declaration order is part of the contract.
 */
namespace IronXL.Extensions
{
    /// <summary>
    /// The class is abstract and has only a protected constructor, so it cannot be created
    /// directly. All fields are static and are read through the type name without an instance.
    /// </summary>
    internal abstract class yexnjx
    {
        /// <summary>
        /// These are root values with no prefix. Each comes from one crgplb call whose two
        /// arguments are qobowp lookups with separate integer keys, here 158776 for yexryt and 2543
        /// for yexryu.
        /// </summary>
        public static readonly yexnii mykqiv = new yexnii(yexnkv.crgplb(yexryt.qobowp(158776), yexryu.qobowp(2543)));
        public static readonly yexnii mykqiw = new yexnii(yexnkv.crgplb(yexryt.qobowp(156580), yexryu.qobowp(2545)));
        public static readonly yexnii mykqix = new yexnii(yexnkv.crgplb(yexryt.qobowp(156644), yexryu.qobowp(2544)));
        public static readonly yexnii mykqiy = new yexnii(yexnkv.crgplb(yexryt.qobowp(156296), yexryu.qobowp(2549)));
        public static readonly yexnii mykqiz = new yexnii(yexnkv.crgplb(yexryt.qobowp(156444), yexryu.qobowp(2547)));
        public static readonly yexnii mykqja = new yexnii(yexnkv.crgplb(yexryt.qobowp(156232), yexryu.qobowp(2550)));
        public static readonly yexnii mykqjb = new yexnii(yexnkv.crgplb(yexryt.qobowp(156496), yexryu.qobowp(2546)));
        public static readonly yexnii mykqjc = new yexnii(yexnkv.crgplb(yexryt.qobowp(156380), yexryu.qobowp(2548)));
        /// <summary>
        /// C# runs static field initializers in declaration order, so mykqjc is already set here.
        /// Since new never yields null, the guard matters only if this field is moved above mykqjc.
        /// In that case mykqjc would still be null, the guard would give null, and string
        /// concatenation would treat it as empty, leaving only the suffix text.
        /// </summary>
        public static readonly yexnii mykqjd = new yexnii((mykqjc != null ? mykqjc.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156276), yexryu.qobowp(2551)));
        public static readonly yexnii mykqje = new yexnii((mykqjc != null ? mykqjc.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156173), yexryu.qobowp(2552)));
        public static readonly yexnii mykqjf = new yexnii((mykqjc != null ? mykqjc.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156170), yexryu.qobowp(2553)));
        public static readonly yexnii mykqjg = new yexnii((mykqjc != null ? mykqjc.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156163), yexryu.qobowp(2554)));
        /// <summary>
        /// mykqjh is a root that starts two families: mykqji directly and, further down, mykqkd.
        /// </summary>
        public static readonly yexnii mykqjh = new yexnii(yexnkv.crgplb(yexryt.qobowp(156184), yexryu.qobowp(2555)));
        /// <summary>
        /// mykqji is itself composed from mykqjh. The many fields that use it as a prefix therefore
        /// carry two appended pieces after mykqjh's text.
        /// </summary>
        public static readonly yexnii mykqji = new yexnii((mykqjh != null ? mykqjh.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156110), yexryu.qobowp(2399)));
        /// <summary>
        /// The suffix keys 156276/2551 are the same ones appended to mykqjc above. The fields from
        /// here through mykqjm mirror mykqjd to mykqjg under a different prefix, and the same
        /// pairing recurs under mykqkd and mykqks.
        /// </summary>
        public static readonly yexnii mykqjj = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156276), yexryu.qobowp(2551)));
        public static readonly yexnii mykqjk = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156173), yexryu.qobowp(2552)));
        public static readonly yexnii mykqjl = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156170), yexryu.qobowp(2553)));
        public static readonly yexnii mykqjm = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156163), yexryu.qobowp(2554)));
        public static readonly yexnii mykqjn = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156103), yexryu.qobowp(2556)));
        public static readonly yexnii mykqjo = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156124), yexryu.qobowp(2557)));
        public static readonly yexnii mykqjp = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156117), yexryu.qobowp(2558)));
        public static readonly yexnii mykqjq = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156114), yexryu.qobowp(2237)));
        public static readonly yexnii mykqjr = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156139), yexryu.qobowp(2559)));
        public static readonly yexnii mykqjs = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156128), yexryu.qobowp(2360)));
        public static readonly yexnii mykqjt = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156154), yexryu.qobowp(2560)));
        public static readonly yexnii mykqju = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156044), yexryu.qobowp(981)));
        public static readonly yexnii mykqjv = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156038), yexryu.qobowp(2561)));
        public static readonly yexnii mykqjw = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156056), yexryu.qobowp(2562)));
        public static readonly yexnii mykqjx = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156050), yexryu.qobowp(2174)));
        public static readonly yexnii mykqjy = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156068), yexryu.qobowp(2563)));
        public static readonly yexnii mykqjz = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156094), yexryu.qobowp(2564)));
        public static readonly yexnii mykqka = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156080), yexryu.qobowp(548)));
        public static readonly yexnii mykqkb = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(155978), yexryu.qobowp(2565)));
        public static readonly yexnii mykqkc = new yexnii((mykqji != null ? mykqji.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(155996), yexryu.qobowp(2566)));
        /// <summary>
        /// mykqkd also sits directly under mykqjh, beside mykqji, so the two are siblings with
        /// different second pieces.
        /// </summary>
        public static readonly yexnii mykqkd = new yexnii((mykqjh != null ? mykqjh.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156276), yexryu.qobowp(2551)));
        /// <summary>
        /// mykqke appends the 156276/2551 piece to mykqkd, which already ends in that same piece,
        /// so its text carries that piece twice after mykqjh's text.
        /// </summary>
        public static readonly yexnii mykqke = new yexnii((mykqkd != null ? mykqkd.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156276), yexryu.qobowp(2551)));
        public static readonly yexnii mykqkf = new yexnii((mykqkd != null ? mykqkd.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156173), yexryu.qobowp(2552)));
        public static readonly yexnii mykqkg = new yexnii((mykqkd != null ? mykqkd.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156170), yexryu.qobowp(2553)));
        public static readonly yexnii mykqkh = new yexnii((mykqkd != null ? mykqkd.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156163), yexryu.qobowp(2554)));
        public static readonly yexnii mykqki = new yexnii((mykqkd != null ? mykqkd.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156103), yexryu.qobowp(2556)));
        public static readonly yexnii mykqkj = new yexnii((mykqkd != null ? mykqkd.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156124), yexryu.qobowp(2557)));
        public static readonly yexnii mykqkk = new yexnii((mykqkd != null ? mykqkd.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156117), yexryu.qobowp(2558)));
        /// <summary>
        /// These are three more roots. mykqkl and mykqkm are not used as a prefix anywhere in this
        /// type, while mykqkn heads a short family.
        /// </summary>
        public static readonly yexnii mykqkl = new yexnii(yexnkv.crgplb(yexryt.qobowp(155844), yexryu.qobowp(2569)));
        public static readonly yexnii mykqkm = new yexnii(yexnkv.crgplb(yexryt.qobowp(155928), yexryu.qobowp(2568)));
        public static readonly yexnii mykqkn = new yexnii(yexnkv.crgplb(yexryt.qobowp(155990), yexryu.qobowp(2567)));
        public static readonly yexnii mykqko = new yexnii((mykqkn != null ? mykqkn.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156173), yexryu.qobowp(2552)));
        public static readonly yexnii mykqkp = new yexnii((mykqkn != null ? mykqkn.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156170), yexryu.qobowp(2553)));
        /// <summary>
        /// mykqkq reuses the piece keyed 156068/2563 that mykqjy appends to mykqji, giving a
        /// parallel value under the mykqkn prefix.
        /// </summary>
        public static readonly yexnii mykqkq = new yexnii((mykqkn != null ? mykqkn.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156068), yexryu.qobowp(2563)));
        /// <summary>
        /// mykqkr stands alone, and the next field, mykqks, heads the last family.
        /// </summary>
        public static readonly yexnii mykqkr = new yexnii(yexnkv.crgplb(yexryt.qobowp(155888), yexryu.qobowp(2570)));
        public static readonly yexnii mykqks = new yexnii(yexnkv.crgplb(yexryt.qobowp(155836), yexryu.qobowp(2571)));
        /// <summary>
        /// The mykqks family reuses, in the same order, the first eight suffix key pairs that
        /// follow mykqji, from 156276/2551 through 156114/2237.
        /// </summary>
        public static readonly yexnii mykqkt = new yexnii((mykqks != null ? mykqks.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156276), yexryu.qobowp(2551)));
        public static readonly yexnii mykqku = new yexnii((mykqks != null ? mykqks.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156173), yexryu.qobowp(2552)));
        public static readonly yexnii mykqkv = new yexnii((mykqks != null ? mykqks.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156170), yexryu.qobowp(2553)));
        public static readonly yexnii mykqkw = new yexnii((mykqks != null ? mykqks.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156163), yexryu.qobowp(2554)));
        public static readonly yexnii mykqkx = new yexnii((mykqks != null ? mykqks.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156103), yexryu.qobowp(2556)));
        public static readonly yexnii mykqky = new yexnii((mykqks != null ? mykqks.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156124), yexryu.qobowp(2557)));
        public static readonly yexnii mykqkz = new yexnii((mykqks != null ? mykqks.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156117), yexryu.qobowp(2558)));
        /// <summary>
        /// This is the last field. Any new field that composes from an earlier one must be declared
        /// after it, for the ordering reason given at mykqjd.
        /// </summary>
        public static readonly yexnii mykqla = new yexnii((mykqks != null ? mykqks.ToString() : null) + yexnkv.crgplb(yexryt.qobowp(156114), yexryu.qobowp(2237)));

        /// <summary>
        /// The constructor is protected and empty, so derived types can exist while direct
        /// construction stays out. It does no work, because all state is static and is initialized
        /// before any static member is first read.
        /// </summary>
        protected yexnjx()
        {
        }
    }
}
