/*
 * Copies the given items into a read-only list whose indexer casts each element to NamedReference,
 * so an item of another type fails with InvalidCastException only when it is read.
 */
using System.Collections;

namespace AlleNo.Extensions
{
    internal sealed class NamedReferenceCollection : ReadOnlyCollectionBase
    {
        internal NamedReferenceCollection(System.Collections.ICollection items)
        {
            InnerList.AddRange(items);
        }
        public NamedReference this[int index]
        {
            get { return (NamedReference)InnerList[index]; }
        }
    }
}
