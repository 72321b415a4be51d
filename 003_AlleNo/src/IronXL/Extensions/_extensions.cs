using System;
using System.Collections;

namespace IronXL.Extensions
{
    /// <summary>
    /// Represents a collection of <see cref="AttributeTreeNode"/> objects.
    /// </summary>
    internal sealed class AttributeTreeNodeCollection
    {
        /// <summary>
        /// Hashtable that maps AttributeKey's to AttributeTreeNode's.
        /// </summary>
        private System.Collections.Hashtable _hashtable;

        public AttributeTreeNodeCollection()
        {
            _hashtable = new Hashtable();
        }

        /// <summary>
        /// Creates an array of AttributeTreeNode objects from the collection.
        /// </summary>
        /// <returns>An array that contains AttributeTreeNode objects.</returns>
        public AttributeValue[] CreateArray()
        {
            AttributeValue[] array = null;
            AttributeTreeNode[] node = new AttributeTreeNode[_hashtable.Count];
            _hashtable.Values.CopyTo(node, 0);
            array = node;
            return array;
        }

        /// <summary>
        /// Clears the current collection.
        /// </summary>
        public void Clear()
        {
            _hashtable.Clear();
        }

        /// <summary>
        /// Gets an AttributeTreeNode instance from the underlying collection.
        /// </summary>
        /// <param name="key">A key to use for lookup.</param>
        /// <returns>An instance of AttributeTreeNode.</returns>
        public AttributeTreeNode GetAttributeTreeNode(AttributeKey key)
        {
            return (AttributeTreeNode)_hashtable[key.Value];
        }

        /// <summary>
        /// Sets an AttributeTreeNode instance to the underlying collection.
        /// </summary>
        /// <param name="key">A key for mapping AttributeTreeNode.</param>
        /// <param name="value">An AttributeTreeNode instance.</param>
        public void SetAttributeTreeNode(AttributeKey key, AttributeTreeNode value)
        {
            _hashtable[key.Value] = value;
        }

        /// <summary>
        /// Gets a specific AttributeTreeNode instance and removes it from the collection.
        /// </summary>
        /// <param name="key">A key for searching AttributeTreeNode.</param>
        /// <returns>An instance of AttributeTreeNode.</returns>
        public AttributeTreeNode Get(AttributeKey key)
        {
            AttributeTreeNode attributeTreeNode = (AttributeTreeNode)_hashtable[key.Value];
            _hashtable.Remove(key.Value);
            return attributeTreeNode;
        }

        /// <summary>
        /// Visits the collection using the specified AttributeTreeNodeCollectionVisitor.
        /// </summary>
        /// <param name="visitor">A visitor object that visits the attribute tree node collection.</param>
        public void Visit(AttributeTreeNodeCollectionVisitor visitor)
        {
            System.Collections.IEnumerator enumerator = _hashtable.Values.GetEnumerator();

            while (enumerator.MoveNext())
            {
                AttributeTreeNodeCollectionVisitor localVisitor = visitor;
                AttributeTreeNode node = (AttributeTreeNode)enumerator.Current;
                localVisitor.Visit(node);
            }
        }
    }
}
