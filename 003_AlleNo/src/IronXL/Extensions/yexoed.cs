/*
 * Holds a node's flags, style, two indices and part links, along with tests that combine a bit
 * field in flags with stored booleans. ztz, pwcimr and pwcims return a fixed value when their
 * masked bits exceed a threshold from yexryu.qobowp, and otherwise fall back to a stored flag.
 * pwcims then also consults owner.pgfgpm. The pwcimp overloads set style, primaryFlag, firstIndex
 * or flags depending on the argument type.
 */
using System.CodeDom.Compiler;
namespace IronXL.Extensions
{
    internal sealed class yexoed : yexods
    {
        private bool primaryFlag;
        private bool secondaryFlag;
        private bool tertiaryFlag;
        private yexodr flags;
        private yexogt style;
        private int firstIndex;
        private int secondIndex;
        private yexogp firstPart;
        private yexogp secondPart;
        private yexogb source;
        private yexogo owner;
        public bool yeyiqk;
        public bool yeyiql;
        /// <summary>
        /// yeyiqk takes precedence: yeyiql is compared with yexryu.qobowp(1) only when yeyiqk is
        /// false.
        /// </summary>
        public bool gydwti
        {
            get
            {
                if ((!yeyiqk ? 0 : 1) == 0)
                {
                    return (yeyiql ? 1 : 0) == yexryu.qobowp(1);
                }
                return yexryu.qobowp(1) != 0;
            }
        }
        /// <summary>
        /// The pwcimp overloads share one name, so the argument's static type decides which field
        /// changes. An int goes to firstIndex, and secondIndex is set through pwcimq.
        /// </summary>
        public void pwcimp(yexogt value)
        {
            style = value;
        }
        public yexogt pwcimp()
        {
            return style;
        }
        public bool ztu()
        {
            return primaryFlag;
        }
        public void pwcimp(bool value)
        {
            primaryFlag = value;
        }
        public int ztv()
        {
            return firstIndex;
        }
        public void pwcimp(int value)
        {
            firstIndex = value;
        }
        public int pwcimq()
        {
            return secondIndex;
        }
        public void pwcimq(int value)
        {
            secondIndex = value;
        }
        public yexogp ztw()
        {
            return secondPart;
        }
        public yexogp zty()
        {
            return firstPart;
        }
        public void pwcimp(yexodr value)
        {
            flags = value;
        }
        public yexogb ztx()
        {
            return source;
        }
        /// <summary>
        /// The masked bits are compared with a threshold instead of being tested for nonzero. The
        /// stored tertiaryFlag is used whenever the masked value is at or below that threshold.
        /// </summary>
        public bool ztz()
        {
            if (((int)flags & yexryu.qobowp(5)) <= yexryu.qobowp(1))
            {
                return tertiaryFlag;
            }
            return yexryu.qobowp(0) != 0;
        }
        public bool pwcimr()
        {
            if (((int)flags & yexryu.qobowp(3)) <= yexryu.qobowp(1))
            {
                return secondaryFlag;
            }
            return yexryu.qobowp(0) != 0;
        }
        /// <summary>
        /// Uses the same mask as ztz and pwcimv. Below the threshold, a set tertiaryFlag defers to
        /// owner.pgfgpm, which needs owner to be non-null, while a clear one gives a fixed result.
        /// </summary>
        public bool pwcims()
        {
            if (((int)flags & yexryu.qobowp(5)) > yexryu.qobowp(1))
            {
                return yexryu.qobowp(0) != 0;
            }
            if (tertiaryFlag)
            {
                return (owner.pgfgpm() ? 1 : 0) == yexryu.qobowp(1);
            }
            return yexryu.qobowp(1) != 0;
        }
        /// <summary>
        /// pwcimt, pwcimu and pwcimv expose the raw mask tests. pwcimu uses the mask from pwcimr,
        /// and pwcimv uses the mask from ztz and pwcims.
        /// </summary>
        public bool pwcimt()
        {
            return ((int)flags & yexryu.qobowp(0)) > yexryu.qobowp(1);
        }
        public bool pwcimu()
        {
            return ((int)flags & yexryu.qobowp(3)) > yexryu.qobowp(1);
        }
        public bool pwcimv()
        {
            return ((int)flags & yexryu.qobowp(5)) > yexryu.qobowp(1);
        }
        public yexoed()
        {
        }
    }
}
