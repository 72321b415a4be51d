/*
 * Abstract base that holds a yexodj value and a link to another yexobf.
 */
namespace IronXL.Extensions
{
    internal abstract class yexobf : yexodl
    {
        /// <summary>
        /// Subclasses cast this to yexods before they pass it to yexodt.
        /// </summary>
        public yexodj yeyimo;
        public yexobf yeyimp;
    }
}
