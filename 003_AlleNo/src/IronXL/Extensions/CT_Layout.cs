/*
 * Declares two types. The first is a yexoey node with two yexoew links, a write-only flag and a
 * method that sets bits in the inherited lnpaqc. The second is a yexofo node that wraps another
 * yexofo together with a yexodn.
 */
using System.CodeDom.Compiler;
namespace IronXL.Extensions
{
    internal sealed class yexoek : yexoey
    {
        private yexoew firstItem;
        private yexoew secondItem;
        private bool flag;
        public yexoek(yexobu kind, yexogo owner)
            : base(kind, owner)
        {
        }
        public yexoew ghigek
        {
            get
            {
                return firstItem;
            }
            set
            {
                firstItem = value;
            }
        }
        public yexoew ghigel
        {
            get
            {
                return secondItem;
            }
            set
            {
                secondItem = value;
            }
        }
        public bool Flag
        {
            set
            {
                flag = value;
            }
        }
        /// <summary>
        /// ORs a fixed mask from yexryu.qobowp into lnpaqc. Repeated calls leave the value the
        /// same, and bits already set stay set.
        /// </summary>
        public void uuvefw()
        {
            lnpaqc = (yexoby)((int)lnpaqc | yexryu.qobowp(1170));
        }
    }
    internal sealed class yexoel : yexofo
    {
        private yexofo inner;
        private yexodn details;
        /// <summary>
        /// Passes its own fixed kind to the yexofo base. The wrapped node in yvayvu is a separate
        /// object and starts null.
        /// </summary>
        public yexoel()
            : base((yexobu)yexryu.qobowp(1))
        {
        }
        public yexofo yvayvu
        {
            get
            {
                return inner;
            }
            set
            {
                inner = value;
            }
        }
        public yexodn Details
        {
            get
            {
                return details;
            }
            set
            {
                details = value;
            }
        }
    }
}
