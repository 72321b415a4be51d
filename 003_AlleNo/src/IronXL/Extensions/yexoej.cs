/*
 * Defines a yexoew node of a fixed kind with two yexoew links. Its xxdtgz owner is read from the
 * first link rather than stored.
 */
using System.CodeDom.Compiler;
namespace IronXL.Extensions
{
    internal sealed class yexoej : yexoew
    {
        private yexoew firstItem;
        private yexoew secondItem;
        public yexoej()
            : base((yexobu)yexryu.qobowp(2))
        {
        }
        public yexoew kqfjmz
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
        public yexoew kqfjna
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
        /// <summary>
        /// Delegates to kqfjmz, so reading it before kqfjmz is set throws a NullReferenceException.
        /// The second link plays no part in the result.
        /// </summary>
        public override yexogo xxdtgz
        {
            get
            {
                return kqfjmz.xxdtgz;
            }
        }
    }
}
