/*
 * Holds a fixed set of gfvgfs keys that are built once when the type is initialized. Root is made
 * from the name "formulas". Thirty-one keys each apply the + operator to Root and the name of a
 * gfvgkj member. The last two keys are taken as they are from gfvghh. The class is abstract and
 * has only static members, so callers read the fields directly and never create an instance.
 */
namespace AlleNo.Extensions
{

    internal abstract class FormulaKeys
    {
        /// <summary>
        /// Root is the base that Key01 through Key31 are built from.
        /// </summary>
        public static readonly gfvgfs Root;
        /// <summary>
        /// The number in each KeyNN name does not follow the order of the gfvgkj members. The
        /// static constructor alone sets the pairing: for example, Key17 takes gnmzoc while Key18
        /// takes gnmzng.
        /// </summary>
        public static readonly gfvgfs Key01;
        public static readonly gfvgfs Key02;
        public static readonly gfvgfs Key03;
        public static readonly gfvgfs Key04;
        public static readonly gfvgfs Key05;
        public static readonly gfvgfs Key06;
        public static readonly gfvgfs Key07;
        public static readonly gfvgfs Key08;
        public static readonly gfvgfs Key09;
        public static readonly gfvgfs Key10;
        public static readonly gfvgfs Key11;
        public static readonly gfvgfs Key12;
        public static readonly gfvgfs Key13;
        public static readonly gfvgfs Key14;
        public static readonly gfvgfs Key15;
        public static readonly gfvgfs Key16;
        public static readonly gfvgfs Key17;
        public static readonly gfvgfs Key18;
        public static readonly gfvgfs Key19;
        public static readonly gfvgfs Key20;
        public static readonly gfvgfs Key21;
        public static readonly gfvgfs Key22;
        public static readonly gfvgfs Key23;
        public static readonly gfvgfs Key24;
        public static readonly gfvgfs Key25;
        public static readonly gfvgfs Key26;
        public static readonly gfvgfs Key27;
        public static readonly gfvgfs Key28;
        public static readonly gfvgfs Key29;
        public static readonly gfvgfs Key30;
        public static readonly gfvgfs Key31;
        public static readonly gfvgfs Key32;
        public static readonly gfvgfs Key33;


        /// <summary>
        /// The runtime runs this once, before any field is first read. It is also the only place
        /// where these readonly statics can be assigned.
        /// </summary>
        static FormulaKeys()
        {
            // nameof gives the identifier text at compile time, so Root is built from the string
            // "formulas". It must be assigned first because every line through Key31 reads it, and
            // moving it lower would have those lines read an unassigned default.
            Root = new gfvgfs(nameof(formulas));
            // The + operator combines Root with the simple member name, for example "gnmzmk" for
            // Key01, using whatever gfvgfs defines or converts to.
            Key01 = new gfvgfs(Root + nameof(gfvgkj.gnmzmk));
            Key02 = new gfvgfs(Root + nameof(gfvgkj.gnmzmn));
            Key03 = new gfvgfs(Root + nameof(gfvgkj.gnmzmp));
            Key04 = new gfvgfs(Root + nameof(gfvgkj.gnmzms));
            Key05 = new gfvgfs(Root + nameof(gfvgkj.gnmzmv));
            Key06 = new gfvgfs(Root + nameof(gfvgkj.gnmzmx));
            Key07 = new gfvgfs(Root + nameof(gfvgkj.gnmzmz));
            Key08 = new gfvgfs(Root + nameof(gfvgkj.gnmzna));
            Key09 = new gfvgfs(Root + nameof(gfvgkj.gnmznc));
            Key10 = new gfvgfs(Root + nameof(gfvgkj.gnmzni));
            Key11 = new gfvgfs(Root + nameof(gfvgkj.gnmznl));
            Key12 = new gfvgfs(Root + nameof(gfvgkj.gnmzno));
            Key13 = new gfvgfs(Root + nameof(gfvgkj.gnmznr));
            Key14 = new gfvgfs(Root + nameof(gfvgkj.gnmznu));
            Key15 = new gfvgfs(Root + nameof(gfvgkj.gnmznw));
            Key16 = new gfvgfs(Root + nameof(gfvgkj.gnmznz));
            Key17 = new gfvgfs(Root + nameof(gfvgkj.gnmzoc));
            Key18 = new gfvgfs(Root + nameof(gfvgkj.gnmzng));
            Key19 = new gfvgfs(Root + nameof(gfvgkj.gnmzny));
            Key20 = new gfvgfs(Root + nameof(gfvgkj.gnmzod));
            Key21 = new gfvgfs(Root + nameof(gfvgkj.gnmzof));
            Key22 = new gfvgfs(Root + nameof(gfvgkj.gnmzoi));
            Key23 = new gfvgfs(Root + nameof(gfvgkj.gnmznt));
            Key24 = new gfvgfs(Root + nameof(gfvgkj.gnmzoe));
            Key25 = new gfvgfs(Root + nameof(gfvgkj.gnmznb));
            Key26 = new gfvgfs(Root + nameof(gfvgkj.gnmzns));
            Key27 = new gfvgfs(Root + nameof(gfvgkj.gnmzmo));
            Key28 = new gfvgfs(Root + nameof(gfvgkj.gnmzop));
            Key29 = new gfvgfs(Root + nameof(gfvgkj.gnmzoo));
            Key30 = new gfvgfs(Root + nameof(gfvgkj.gnmznd));
            Key31 = new gfvgfs(Root + nameof(gfvgkj.gnmzmt));
            // Key32 and Key33 reuse gfvghh values rather than being derived from Root here.
            Key32 = gfvghh.gbwlue;
            Key33 = gfvghh.gbwluk;
        }
    }
}
