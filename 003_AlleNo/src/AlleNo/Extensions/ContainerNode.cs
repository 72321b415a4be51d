/*
 * Keeps an ordered, singly linked list of child nodes: AddChild appends in constant time through
 * the cached tail, links the old tail to the new child through nbgwlj, and sets each child's
 * nbgwli to this container.
 */
namespace AlleNo.Extensions
{
    internal abstract class ContainerNode : fkglse
    {
        public void AddChild(fkglse child)
        {
            if (this.lastChild == null)
            {
                this.lastChild = (this.FirstChild = child);
            }
            else
            {
                fkglse previous = this.lastChild;
                previous.nbgwlj = child;
                this.lastChild = child;
                child.nbgwlj = null;
            }
            child.nbgwli = this;
        }

        protected ContainerNode()
        {
        }

        public fkglse FirstChild;

        /// <summary>
        /// Tail of the child list, kept so AddChild need not walk from FirstChild.
        /// </summary>
        private fkglse lastChild;
    }
}
