/*
 * Construction passes maflmq.lhgaqa(42), cast to maffzy, to the writer's fmwhlf.
 */
namespace AlleNo.Extensions
{
    internal sealed class mafgbl : mafgbd
    {
        public mafgbl(maffzw writer)
        {
            writer.fmwhlf((maffzy)maflmq.lhgaqa(42));
        }
    }
}
