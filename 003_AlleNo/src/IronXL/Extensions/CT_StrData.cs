/*
 * Defines two yexoez nodes with fixed kinds. yexoeq holds one yexoer in noxviq, and yexoer holds
 * two yexoew links. Both only store what they are given, so the caller must set the link from a
 * yexoeq to its yexoer.
 */
using System.CodeDom.Compiler;
namespace IronXL.Extensions
{
    internal sealed class yexoeq : yexoez
    {
        private yexoer data;
        public yexoeq(yexogo owner)
            : base((yexobu)yexryu.qobowp(10), owner)
        {
        }
        public yexoer noxviq
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }
    }
    internal sealed class yexoer : yexoez
    {
        private yexoew firstItem;
        private yexoew secondItem;
        public yexoer(yexogo owner)
            : base((yexobu)yexryu.qobowp(38), owner)
        {
        }
        public yexoew oltlly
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
        public yexoew oltllz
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
    }
}
