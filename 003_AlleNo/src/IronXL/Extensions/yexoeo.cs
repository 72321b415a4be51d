/*
 * Defines a yexoew node that wraps another yexoew and a yexoep index. It takes its owner from the
 * wrapped item and reports a flag computed from bits of lnpaqc.
 */
using System;
using System.CodeDom.Compiler;
namespace IronXL.Extensions
{
    internal sealed class yexoeo : yexoew
    {
        private yexoew item;
        private yexoep index;
        public yexoeo()
            : base((yexobu)yexryu.qobowp(730))
        {
        }
        public yexoew wlitdm
        {
            get
            {
                return item;
            }
            set
            {
                item = value;
            }
        }
        public yexoep Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }
        /// <summary>
        /// Delegates to wlitdm, so it throws a NullReferenceException until the item is set.
        /// </summary>
        public override yexogo xxdtgz
        {
            get
            {
                return wlitdm.xxdtgz;
            }
        }
        /// <summary>
        /// The unsigned comparison makes a masked result with the high bit set count as very large
        /// rather than negative.
        /// </summary>
        public bool IsFlagged
        {
            get
            {
                return (uint)((int)((yexoew)this).lnpaqc & yexryu.qobowp(1652)) > (uint)yexryu.qobowp(1);
            }
        }
    }
}
