/*
 * Plain holder for one yexoha reference and two boolean flags, with no behaviour.
 */
namespace IronXL.Extensions
{
    internal sealed class yexobi
    {
        public yexoha lfikpz;
        public bool lfikqa;
        public bool lfikqb;
    }
}
