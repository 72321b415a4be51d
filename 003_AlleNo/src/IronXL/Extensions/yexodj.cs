/*
 * Keeps a singly linked list of yexobf items through first and last references. Each item's yeyimp
 * points to the next item and its yeyimo to the owning list. ebihwz() returns the head, and
 * ebihwz(item) appends.
 */
namespace IronXL.Extensions
{
    internal abstract class yexodj : yexodl
    {
        yexobf first;
        yexobf last;
        public yexobf ebihwz()
        {
            return this.first;
        }

        public void ebihwz(yexobf item)
        {
            // A null last marks an empty list. item must be non-null.
            if (this.last == null)
            {
                this.first = this.last = item;
            }
            else
            {
                this.last.yeyimp = item;
                this.last = item;
            }

            // Cleared after linking, so the new tail ends the list even if the item carried an old
            // successor.
            item.yeyimp = null;
            item.yeyimo = this;
            // Only items reporting wxyvtg are also passed, as their yexodt view, to ytehxk on the
            // object from ofwkuc.
            if (!item.wxyvtg())
            {
                return;
            }

            yexodt.zsq((yexods) item).ofwkuc().ytehxk(yexodt.zsq((yexods) item));
        }
    }
}
