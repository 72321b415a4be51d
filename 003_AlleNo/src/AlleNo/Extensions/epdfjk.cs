/*
 * Wraps an existing epdflf and copies its property values once, in the constructor, so later
 * changes to the source do not show through. The unilve text is replaced by a fixed piece from
 * epdfnd. The source's own unilve value goes into the unilvb slot, so the source's unilvb value is
 * not carried over. All other properties keep their source values.
 */
using AlleNo.Extensions;
using System;
using System.IO.Compression;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal class epdfjk : epdflf
    {
        private readonly Assembly sourceAssembly;

        private readonly DateTime sourceDate;

        private readonly string productName;

        private readonly string valueN;

        private readonly string valueB;

        private readonly string valueM;

        private readonly string valueF;

        private readonly string valueG;

        private readonly string valueH;

        private readonly string valueI;

        private readonly string valueJ;

        private readonly string valueK;

        private readonly string valueL;

        public Assembly unilvc => sourceAssembly;

        public DateTime unilvd => sourceDate;

        public string unilve => productName;

        public string unilvn => valueN;

        public string unilvb => valueB;

        public string unilvm => valueM;

        public string unilvf => valueF;

        public string unilvg => valueG;

        public string unilvh => valueH;

        public string unilvi => valueI;

        public string unilvj => valueJ;

        public string unilvk => valueK;

        public string unilvl => valueL;

        /// <summary>
        /// Every value is read from source here, so a null source throws NullReferenceException on
        /// the first read.
        /// </summary>
        public epdfjk(epdflf source)
        {
            sourceAssembly = source.unilvc;
            sourceDate = source.unilvd;
            valueK = source.unilvk;
            valueN = source.unilvn;
            productName = epdfnd.vyicfx(55378);
            valueJ = source.unilvj;
            valueH = source.unilvh;
            valueL = source.unilvl;
            valueG = source.unilvg;
            valueM = source.unilvm;
            valueF = source.unilvf;
            valueB = source.unilve;
            valueI = source.unilvi;
        }
    }
}
