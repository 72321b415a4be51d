/*
 * A mutable tmsjyd implementation that holds a name plus several strings starting from fixed text.
 * The constructor sets the name from its argument and the tag to fixed text. Every other field
 * comes from its initialiser, which runs before the constructor body. tphpga, tphpgb and tphpgc
 * are read-only; the rest can be replaced through setters.
 */
using System;

namespace AlleNo.Extensions
{
    internal class ProductDetails : tmsjyd
    {
        public ProductDetails(string s)
        {
            tphpfv = s;
            tphpge = tmskab.vsvfkf(3252);
        }

        public System.Reflection.Assembly tphpft
        {
            get
            {
                // Always the assembly that defines ProductDetails, whichever assembly reads it.
                return typeof(ProductDetails).Assembly;
            }
        }

        public DateTime tphpfu
        {
            get
            {
                // Evaluated on every read, so two reads can return different times;
                // ProductSnapshot captures a single value to freeze it.
                return DateTime.UtcNow;
            }
        }

        public string tphpfv
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        public string tphpge
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
            }
        }
        public string tphpfw
        {
            get
            {
                return path;
            }
            set
            {
                path = value;
            }
        }
        public string tphpfx
        {
            get
            {
                return detailA;
            }
            set
            {
                detailA = value;
            }
        }
        public string tphpfy
        {
            get
            {
                return detailB;
            }
            set
            {
                detailB = value;
            }
        }
        public string tphpfz
        {
            get
            {
                return detailC;
            }
            set
            {
                detailC = value;
            }
        }
        public string tphpga
        {
            get
            {
                return fixedA;
            }
        }
        public string tphpgb
        {
            get
            {
                return fixedB;
            }
        }
        public string tphpgc
        {
            get
            {
                return fixedC;
            }
        }
        public string tphpgd
        {
            get
            {
                return suffix;
            }
            set
            {
                suffix = value;
            }
        }

        string name;
        string tag;
        /// <summary>
        /// Default path; PartnerStrings builders pass it through EnsureEnding, so it need not
        /// already end with the separator.
        /// </summary>
        string path = tmskab.vsvfkf(3162);
        string detailA = tmskab.vsvfkf(3143);
        string detailB = tmskab.vsvfkf(3128);
        string detailC = tmskab.vsvfkf(3091);
        /// <summary>
        /// Readonly and exposed without setters, so these keep their initial text for the object's
        /// lifetime.
        /// </summary>
        readonly string fixedA = tmskab.vsvfkf(3102);
        readonly string fixedB = tmskab.vsvfkf(3084);
        readonly string fixedC = tmskab.vsvfkf(3310);
        string suffix = tmskab.vsvfkf(3295);
    }
}
