/*
 * Extends yexoef with a yexofp, two flags and the jgspkh get and set pair for the inherited
 * yeyint.
 */
namespace IronXL.Extensions
{
    internal sealed class yexodd : yexoef
    {
        public void jgspkh(yexogo value)
        {
            this.yeyint = value;
        }

        public yexogo jgspkh()
        {
            return this.yeyint;
        }

        public yexofp yeyioc;
        public bool yeyiod, yeyioe;
    }
}
