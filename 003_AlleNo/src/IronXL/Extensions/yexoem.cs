/*
 * Defines a yexoez node of a fixed kind that holds a yexoel layout and a yexodn, and exposes its
 * inherited xxdtgz typed as a yexogb.
 */
using System.CodeDom.Compiler;
namespace IronXL.Extensions
{
    internal sealed class yexoem : yexoez
    {
        private yexodn details;
        private yexoel layout;
        public yexoem(yexogo owner)
            : base((yexobu)yexryu.qobowp(568), owner)
        {
        }
        public yexoel dxstgt
        {
            get
            {
                return layout;
            }
            set
            {
                layout = value;
            }
        }
        /// <summary>
        /// Uses an as cast, so the result is null rather than an exception when xxdtgz is not a
        /// yexogb.
        /// </summary>
        public yexogb Source
        {
            get
            {
                return (object)xxdtgz as yexogb;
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
