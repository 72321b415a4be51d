/*
 * Defines a yexoez node of a fixed kind that stores one yexoew link in nnfpwg, with no checks on
 * what is assigned.
 */
using System.CodeDom.Compiler;
namespace IronXL.Extensions
{
    internal sealed class yexoei : yexoez
    {
        private yexoew item;
        public yexoei(yexogo owner)
            : base((yexobu)yexryu.qobowp(29), owner)
        {
        }
        public yexoew nnfpwg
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
    }
}
