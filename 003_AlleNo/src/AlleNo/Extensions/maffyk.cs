/*
 * Builds two sets of shared, read-only maffwk values once, when each class is first initialized.
 * In maffyk, dxciat comes from a single maffyx.tirrdy call, and nearly every other field combines
 * dxciat with a further tirrdy result. Two fields instead take their values from maffxz. maffyl
 * holds four values that are each built from one tirrdy call, with no shared base. Every tirrdy
 * call pairs one maflmp.lhgapx result with one maflmq.lhgaqa result.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// Holds only static fields, and static field initializers run in the order they are written,
    /// so dxciat must stay declared above every field that uses it.
    /// </summary>
    internal abstract class maffyk
    {
        /// <summary>
        /// Base value for the whole class; if it were moved below the fields that add to it, they
        /// would read its default value instead of this one.
        /// </summary>
        public static readonly maffwk dxciat = new(maffyx.tirrdy(maflmp.lhgapx(172478), maflmq.lhgaqa(154)));

        /// <summary>
        /// Each field from here to dxciby uses the same pattern, dxciat plus one tirrdy result;
        /// only the two numeric arguments differ from field to field.
        /// </summary>
        public static readonly maffwk dxciau =
            new(dxciat + maffyx.tirrdy(maflmp.lhgapx(172450), maflmq.lhgaqa(2922)));

        public static readonly maffwk dxciav =
            new(dxciat + maffyx.tirrdy(maflmp.lhgapx(172441), maflmq.lhgaqa(2923)));

        public static readonly maffwk dxciaw =
            new(dxciat + maffyx.tirrdy(maflmp.lhgapx(172432), maflmq.lhgaqa(2924)));

        public static readonly maffwk dxciax =
            new(dxciat + maffyx.tirrdy(maflmp.lhgapx(172431), maflmq.lhgaqa(2925)));

        public static readonly maffwk dxciay =
            new(dxciat + maffyx.tirrdy(maflmp.lhgapx(172422), maflmq.lhgaqa(2926)));

        public static readonly maffwk dxciaz =
            new(dxciat + maffyx.tirrdy(maflmp.lhgapx(172413), maflmq.lhgaqa(363)));

        public static readonly maffwk dxciba = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(172404), maflmq.lhgaqa(2927)));

        public static readonly maffwk dxcibb = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(172403), maflmq.lhgaqa(2928)));

        public static readonly maffwk dxcibc = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(172394), maflmq.lhgaqa(2929)));

        public static readonly maffwk dxcibd = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(172385), maflmq.lhgaqa(1904)));

        public static readonly maffwk dxcibe = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(172379), maflmq.lhgaqa(2930)));

        public static readonly maffwk dxcibf = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(172365), maflmq.lhgaqa(2931)));

        public static readonly maffwk dxcibg = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(172359), maflmq.lhgaqa(2932)));

        public static readonly maffwk dxcibh = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(172345), maflmq.lhgaqa(2933)));

        public static readonly maffwk dxcibi = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(172339), maflmq.lhgaqa(1893)));

        public static readonly maffwk dxcibj = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(172325), maflmq.lhgaqa(2934)));

        public static readonly maffwk dxcibk = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(172319), maflmq.lhgaqa(1876)));

        public static readonly maffwk dxcibl = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(172305), maflmq.lhgaqa(208)));

        public static readonly maffwk dxcibm = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(172299), maflmq.lhgaqa(2935)));

        public static readonly maffwk dxcibn = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(175869), maflmq.lhgaqa(1720)));

        public static readonly maffwk dxcibo = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(175863), maflmq.lhgaqa(2936)));

        public static readonly maffwk dxcibp = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(175849), maflmq.lhgaqa(2937)));

        public static readonly maffwk dxcibq = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(175843), maflmq.lhgaqa(2938)));

        public static readonly maffwk dxcibr = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(175829), maflmq.lhgaqa(2939)));

        public static readonly maffwk dxcibs = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(175823), maflmq.lhgaqa(239)));

        public static readonly maffwk dxcibt = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(175809), maflmq.lhgaqa(2940)));

        public static readonly maffwk dxcibu = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(175803), maflmq.lhgaqa(2941)));

        public static readonly maffwk dxcibv = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(175789), maflmq.lhgaqa(2942)));

        public static readonly maffwk dxcibw = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(175783), maflmq.lhgaqa(2943)));

        public static readonly maffwk dxcibx = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(175769), maflmq.lhgaqa(2511)));

        public static readonly maffwk dxciby = new(dxciat + maffyx.tirrdy(maflmp.lhgapx(175763), maflmq.lhgaqa(2944)));

        /// <summary>
        /// These two fields are not derived from dxciat; they take the values of maffxz.aqmivt and
        /// maffxz.aqmivn at the point this class is initialized.
        /// </summary>
        public static readonly maffwk dxcica = maffxz.aqmivt;

        public static readonly maffwk dxcibz = maffxz.aqmivn;

        /// <summary>
        /// Being abstract with a protected constructor, the class cannot be created on its own, and
        /// its static fields are reached through the type name.
        /// </summary>
        protected maffyk()
        {
        }
    }

    /// <summary>
    /// Unlike maffyk, none of these fields builds on a shared base value, so their order does not
    /// affect their values.
    /// </summary>
    internal abstract class maffyl
    {
        public static readonly maffwk vhtegg = new(maffyx.tirrdy(maflmp.lhgapx(175749), maflmq.lhgaqa(2945)));

        public static readonly maffwk vhtegh = new(maffyx.tirrdy(maflmp.lhgapx(175690), maflmq.lhgaqa(1651)));

        public static readonly maffwk vhtegi = new(maffyx.tirrdy(maflmp.lhgapx(176088), maflmq.lhgaqa(2946)));

        public static readonly maffwk vhtegj = new(maffyx.tirrdy(maflmp.lhgapx(175633), maflmq.lhgaqa(2947)));

        protected maffyl()
        {
        }
    }
}
