/*
 * Wraps another license object as a copy with a fixed replacement name while keeping every other
 * value the same. The constructor reads all values from the source once into readonly fields, and
 * the properties only return them, so later changes to the source do not show through. The
 * source's own name stays available under a separate property. A static helper maps an integer to
 * another integer through a switch and is not used by the instance members.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// Implements jdnijy, so it can be passed to any code that takes the source type, such as the
    /// string builders in jdniih.
    /// </summary>
    internal class jdniil : jdnijy
    {
        private readonly System.Reflection.Assembly assembly;
        public System.Reflection.Assembly wdfimc
        {
            get
            {
                return assembly;
            }
        }

        private readonly System.DateTime date;
        public System.DateTime wdfimd
        {
            get
            {
                return date;
            }
        }

        /// <summary>
        /// Holds a fixed fragment set by the constructor, not the source's value, so builders that
        /// read wdfime see the replacement name.
        /// </summary>
        private readonly string name;
        public string wdfime
        {
            get
            {
                return name;
            }
        }

        private readonly string textN;
        public string wdfimn
        {
            get
            {
                return textN;
            }
        }

        /// <summary>
        /// Keeps the wrapped object's original name, since wdfime no longer gives it.
        /// </summary>
        private readonly string sourceName;
        public string wdfimb
        {
            get
            {
                return sourceName;
            }
        }

        private readonly string textM;
        public string wdfimm
        {
            get
            {
                return textM;
            }
        }

        private readonly string textF;
        public string wdfimf
        {
            get
            {
                return textF;
            }
        }

        private readonly string textG;
        public string wdfimg
        {
            get
            {
                return textG;
            }
        }
        private readonly string textH;
        public string wdfimh
        {
            get
            {
                return textH;
            }
        }

        private readonly string textI;
        public string wdfimi
        {
            get
            {
                return textI;
            }
        }

        private readonly string textJ;
        public string wdfimj
        {
            get
            {
                return textJ;
            }
        }

        private readonly string textK;
        public string wdfimk
        {
            get
            {
                return textK;
            }
        }

        private readonly string textL;
        public string wdfiml
        {
            get
            {
                return textL;
            }
        }

        /// <summary>
        /// Reads every source property exactly once, so the source must be non-null and fully set
        /// up before it is passed in.
        /// </summary>
        public jdniil(jdnijy source)
        {
            assembly = source.wdfimc;
            date = source.wdfimd;
            // The fixed name replaces the source's own name here; the source value is stored in
            // sourceName below.
            name = jdnilw.uuqnfd(19290);
            sourceName = source.wdfime;
            textF = source.wdfimf;
            textG = source.wdfimg;
            textH = source.wdfimh;
            textI = source.wdfimi;
            textJ = source.wdfimj;
            textK = source.wdfimk;
            textL = source.wdfiml;
            textM = source.wdfimm;
            textN = source.wdfimn;
        }
        /// <summary>
        /// Computes the result from constant expressions chosen by the offset of value, and does no
        /// other work.
        /// </summary>
        internal static int romidx(int value)
        {
            int result;
            // Subtracts a fixed constant from value, so the case labels are offsets from that
            // constant and not raw inputs.
            switch (value - ~((-380778550 ^ 380778778) >> 4))
            {
                case 0:
                    result = ~(~unchecked(170661685 - 172270041) ^ 1608378);
                    break;
                case 11:
                    result = ~unchecked((80176000 >> 6) + -38170463 - -36917717);
                    break;
                case 5:
                    result = -108 << 4 >> 6;
                    break;
                case 6:
                    result = ~unchecked(-173469961 + -406749133) ^ -580219091;
                    break;
                case 10:
                    result = unchecked(-(~(642127468 >> 2) - -112306776) - 48225093);
                    break;
                case 12:
                    result = ~(~-449 >> 3);
                    break;
                case 9:
                    result = unchecked(51670519 - 51670546) << 1;
                    break;
                // These six offsets share one expression, and the default branch's else arm uses
                // the same expression, so they all give the same result.
                case 1:
                case 2:
                case 3:
                case 4:
                case 7:
                case 8:
                    result = unchecked(-(256 >> 6)) >> 2;
                    break;
                default:
                    // The default branch still gives one specific value its own result. Every
                    // other value outside the listed cases falls through to the shared result.
                    if (value == (544 >> 4))
                    {
                        result = unchecked((-194476289 ^ 3429674) + -179710965 + 374953957);
                    }
                    else
                    {
                        result = unchecked(-(256 >> 6)) >> 2;
                    }
                    break;
            }
            return result;
        }
    }
}
