/*
 * Defines 32 shared yexnii values, built once in the static constructor from text. Each value
 * after the first appends a suffix to the string form of an earlier field, so the fields form
 * chains: lxggnl to lxggnp and lxggol extend lxggnk, lxggnq to lxggok extend lxggnp, and lxggom to
 * lxggop extend lxggol. The private constructor means the type is used only through these static
 * fields.
 */
namespace IronXL.Extensions {
    internal sealed class yexnkn {
        public static readonly yexnii lxggnk;
        public static readonly yexnii lxggnl;
        public static readonly yexnii lxggnm;
        public static readonly yexnii lxggnn;
        public static readonly yexnii lxggno;
        public static readonly yexnii lxggnp;
        public static readonly yexnii lxggnq;
        public static readonly yexnii lxggnr;
        public static readonly yexnii lxggns;
        public static readonly yexnii lxggnt;
        public static readonly yexnii lxggnu;
        public static readonly yexnii lxggnv;
        public static readonly yexnii lxggnw;
        public static readonly yexnii lxggnx;
        public static readonly yexnii lxggny;
        public static readonly yexnii lxggnz;
        public static readonly yexnii lxggoa;
        public static readonly yexnii lxggob;
        public static readonly yexnii lxggoc;
        public static readonly yexnii lxggod;
        public static readonly yexnii lxggoe;
        public static readonly yexnii lxggof;
        public static readonly yexnii lxggog;
        public static readonly yexnii lxggoh;
        public static readonly yexnii lxggoi;
        public static readonly yexnii lxggoj;
        public static readonly yexnii lxggok;
        public static readonly yexnii lxggol;
        public static readonly yexnii lxggom;
        public static readonly yexnii lxggon;
        public static readonly yexnii lxggoo;
        public static readonly yexnii lxggop;

        private yexnkn() {
        }

        /// <summary>
        /// Order of assignment matters: a field used as a prefix must be assigned above its first
        /// use. A still-null field concatenates as an empty string, so the later value would
        /// silently lose its prefix instead of throwing.
        /// </summary>
        static yexnkn() {
            lxggnk = new yexnii("Regular");
            // Concatenation calls ToString on lxggnk; if that yields "Regular", this value is
            // built from "Regular Bold".
            lxggnl = new yexnii(lxggnk + " Bold");
            lxggnm = new yexnii(lxggnk + " Italic");
            lxggnn = new yexnii(lxggnk + " Extra Bold");
            lxggno = new yexnii(lxggnk + " Light");
            lxggnp = new yexnii(lxggnk + " Medium");
            // Prefixes stack: if lxggnp renders as "Regular Medium", this value is built from
            // "Regular Medium Medium".
            lxggnq = new yexnii(lxggnp + " Medium");
            lxggnr = new yexnii(lxggnp + " Narrow");
            lxggns = new yexnii(lxggnp + " Italic");
            lxggnt = new yexnii(lxggnp + " Condensed");
            lxggnu = new yexnii(lxggnp + " Condensed Bold");
            lxggnv = new yexnii(lxggnp + " Condensed Italic");
            lxggnw = new yexnii(lxggnp + " Oblique");
            lxggnx = new yexnii(lxggnp + " SemiBold");
            lxggny = new yexnii(lxggnp + " Semi Condensed");
            lxggnz = new yexnii(lxggnp + " SemiExpanded");
            lxggoa = new yexnii(lxggnp + " Semi Bold");
            lxggob = new yexnii(lxggnp + " Book");
            lxggoc = new yexnii(lxggnp + " BoldDB");
            lxggod = new yexnii(lxggnp + " Lite");
            lxggoe = new yexnii(lxggnp + " Roman");
            lxggof = new yexnii(lxggnp + " Oblique Bold");
            lxggog = new yexnii(lxggnp + " Wide Bold");
            lxggoh = new yexnii(lxggnp + " SemiCn BT");
            lxggoi = new yexnii(lxggnp + " BT");
            lxggoj = new yexnii(lxggnp + " Italic BT");
            lxggok = new yexnii(lxggnp + " Extra Cond. Med.");
            // Built from the same text as lxggnm but as a separate yexnii instance, and used as
            // the prefix for the last four fields.
            lxggol = new yexnii(lxggnk + " Italic");
            lxggom = new yexnii(lxggol + " Medium");
            lxggon = new yexnii(lxggol + " Narrow");
            lxggoo = new yexnii(lxggol + " Italic");
            lxggop = new yexnii(lxggol + " Condensed");
        }
    }
}
