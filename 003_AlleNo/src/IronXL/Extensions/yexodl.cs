/*
 * A yexods node that owns a singly linked child list: nfclke appends each item at the tail, and
 * yeyipl is the head.
 */
namespace IronXL.Extensions
{
    internal class yexodl : yexods
    {
        public yexods yeyipl;
        private yexods tail;

        public void nfclke(yexods item)
        {
            if (tail != null)
            {
                tail.yeyipx = item;
                tail = item;
                item.yeyipx = null;
            }
            else
            {
                yeyipl = (tail = item);
            }
            item.yeyipw = this;
        }
    }
}
