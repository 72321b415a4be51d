/*
 * Holds twenty-one named values. Each one is created once, when the type initializes, by passing
 * two looked-up arguments through fkgjxv.ueyice and wrapping the result in a new fkgjvi. Nothing
 * here runs per call: callers read the static fields, and every field is readonly, so its instance
 * cannot be replaced after initialization.
 */
namespace AlleNo.Extensions
{
    using IronXL;
    /// <summary>
    /// Abstract with only a protected constructor, so it cannot be created directly. The static
    /// fields are reached through the type name, and a derived class inherits no instance state
    /// from it.
    /// </summary>
    internal abstract class ResourceNameConstants
    {
        /// <summary>
        /// Each integer pair is passed unchanged to fkgozf.fmodpk and fkgozg.fmodpn, and ueyice
        /// takes both results to form the stored value. Changing either number changes that value,
        /// so edit the two numbers only as a pair.
        /// </summary>
        public static readonly fkgjvi Name1 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(220033), fkgozg.fmodpn(3024)));
        public static readonly fkgjvi Name2 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(219455), fkgozg.fmodpn(2932)));
        public static readonly fkgjvi Name3 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(220002), fkgozg.fmodpn(2011)));
        public static readonly fkgjvi Name4 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(219338), fkgozg.fmodpn(3034)));
        public static readonly fkgjvi Name5 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(219680), fkgozg.fmodpn(591)));
        public static readonly fkgjvi Name6 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(220073), fkgozg.fmodpn(3025)));
        public static readonly fkgjvi Name7 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(219291), fkgozg.fmodpn(3033)));
        public static readonly fkgjvi Name8 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(219562), fkgozg.fmodpn(3030)));
        public static readonly fkgjvi Name9 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(219771), fkgozg.fmodpn(2664)));
        public static readonly fkgjvi Name10 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(219838), fkgozg.fmodpn(3028)));
        public static readonly fkgjvi Name11 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(219496), fkgozg.fmodpn(197)));
        public static readonly fkgjvi Name12 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(219613), fkgozg.fmodpn(3031)));
        public static readonly fkgjvi Name13 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(219791), fkgozg.fmodpn(511)));
        public static readonly fkgjvi Name14 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(219955), fkgozg.fmodpn(3027)));
        public static readonly fkgjvi Name15 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(219404), fkgozg.fmodpn(3032)));
        public static readonly fkgjvi Name16 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(219720), fkgozg.fmodpn(1051)));
        public static readonly fkgjvi Name17 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(219889), fkgozg.fmodpn(3029)));
        public static readonly fkgjvi Name18 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(219904), fkgozg.fmodpn(3026)));
        public static readonly fkgjvi Name19 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(220113), fkgozg.fmodpn(825)));
        /// <summary>
        /// Name20 is built from exactly the same argument pair as Name18 (219904, 3026), and Name21
        /// below from the same pair as Name19 (220113, 825). Even so, each field holds its own
        /// separately constructed fkgjvi instance.
        /// </summary>
        public static readonly fkgjvi Name20 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(219904), fkgozg.fmodpn(3026)));
        public static readonly fkgjvi Name21 = new fkgjvi(fkgjxv.ueyice(fkgozf.fmodpk(220113), fkgozg.fmodpn(825)));
        protected ResourceNameConstants()
        {
        }
    }
}
