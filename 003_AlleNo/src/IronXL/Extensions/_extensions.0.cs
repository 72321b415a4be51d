using System;
using System.Collections;

namespace IronXL.Extensions
{
    /// <summary>
    /// Represents an attribute value tree.
    /// </summary>
    internal sealed class AttributeTreeNode:AttributeValue
    {
        /// <summary>
        /// An array of tree nodes, which represents children nodes.
        /// </summary>
        private AttributeValue[] _children;

        /// <summary>
        /// An attribute value.
        /// </summary>

        private AttributeValueArray _value;

        /// <summary>
        /// Initializes a new instance of the AttributeTreeNode class.
        /// </summary>
        public AttributeTreeNode()
        {
        }

        /// <summary>
        /// Determines whether the current instance has children.
        /// </summary>
        public bool HasChildren
        {
            get
            {
                AttributeValue[] nodes = _children;
                if (nodes != null)
                {
                    if (_children.Length != 0)
                    {
                        return true;
                    }
                }
                
                if (this._value != null)
                {
                    return this._value.HasChildren;
                }
                return false;
            }
        }

        /// <summary>
        /// Adds the children nodes to the current collection.
        /// </summary>
        /// <param name="children">An array of tree nodes, that represents children nodes.</param>
        public void AddChildren(AttributeValue[] children)
        {
            addValue(children == null ? AttributeTreeNode.Empty : children);
            _children = children;
        }

        /// <summary>
        /// Removes all children nodes from the collection.
        /// </summary>
        public void RemoveChildren()
        {
            AttributeValue[] children = _children;

            if (children != null)
            {
                for (int i = children.Length - 1 ; i >= 0 ; i -= 1)
                {
                    AttributeValue node = children[i];
                    node.RemoveParent(this);
                }
                RemoveValue();
            }
            _children = null;
        }

        /// <summary>
        /// Sets the current node as parent of the specified nodes, and removes it from
        /// the previous children that are not among them.
        /// </summary>
        /// <param name="nodes">An array of tree nodes, that represents children nodes.</param>
        private void addValue(AttributeValue[] nodes)
        {
            AttributeValue[] children = _children;

            for (int i = 0; i < nodes.Length; i += 1)
            {
                nodes[i].AddParent(this);
            }

            if (children == null)
                return;

            int count = children.Length;
            if (count < 1)
                return;

            ArrayList nodeList;
            if (nodes.Length < 1)
            {
                nodeList = new ArrayList();
            }
            else
            {
                nodeList = new ArrayList(nodes.Length * 4 / 3);
                for (int j = 0 ; j < nodes.Length ; j += 1)
                {
                    nodeList.Add(nodes[j]);
                }
            }

            for (int i = 0; i < count; i += 1)
            {
                AttributeValue node = children[i];

                if (nodeList.Contains(node))
                    continue;

                node.RemoveParent(this);      
            }
        }

        /// <summary>
        /// Visits the current node using the specified AttributeTreeNodeVisitor.
        /// </summary>
        /// <param name="visitor">A visitor object that visits the attribute tree node.</param>
        /// <param name="index"></param>
        /// <param name="depth"></param>
        /// <param name="context"></param>
        public void Visit(AttributeTreeNodeVisitor visitor, int index, int depth, AttributeChangeContext context)
        {
            if (_value != null)
            {
                if (_value.Visit(visitor, index, depth))
                {
                    RemoveChildren();
                    OnChanged(context);
                }
            }
        }

        public static AttributeTreeNode[] Empty = new AttributeTreeNode[0];
    }

    /// <summary>
    /// Represents a collection of <see cref="AttributeTreeNode"/> objects.
    /// </summary>
    internal sealed class AttributeTreeNodeSet
    {
        /// <summary>
        /// Number of elements in the <see cref="_table"/>.
        /// </summary>
        private int _count;

        /// <summary>
        /// Array of <see cref="AttributeTreeNode"/> objects.
        /// </summary>
        private AttributeTreeNode[] _table;

        public AttributeTreeNodeSet()
        {
            _table = AttributeTreeNode.Empty;
        }

        /// <summary>
        /// Creates an array of the nodes in the collection.
        /// </summary>
        /// <returns>An array that contains the AttributeTreeNode objects.</returns>
        public AttributeTreeNode[] CreateArray()
        {
            int count = _count;

            if (count < 1)
                return AttributeTreeNode.Empty;

            AttributeTreeNode[] table = new AttributeTreeNode[count];
            int index = 0;

            for (int i = 0; i < _table.Length; i += 1)
            {
                AttributeTreeNode node = _table[i];

                if (node == null)
                    continue;

                AttributeTreeNode[] array = table;
                int positionIndex = index;
                index = positionIndex + 1;
                array[positionIndex] = node;
            }

            if (index != count)
                throw new System.InvalidOperationException();

            return table;
        }

        /// <summary>
        /// Adds the specified tree node to the collection.
        /// </summary>
        /// <param name="value">An AttributeTreeNode object to add.</param>
        public void Add(AttributeValue value)
        {
            if (_count * 4 >= _table.Length * 3)
            {
                AttributeTreeNode[] newtable = new AttributeTreeNode[5 + _table.Length * 4 / 3];

                for (int i = 0; i < _table.Length; i += 1)
                {
                    AttributeTreeNode node = _table[i];
                    if (node == null)
                        continue;

                    AddToTable(newtable, node);
                }

                _table = newtable;
            }

            AttributeValue[] table = _table;
            if (AddToTable(table, value))
            {
                _count += 1;
            }
        }

        /// <summary>
        /// Adds the specified value to the specified table.
        /// </summary>
        /// <param name="table">An array for add the value.</param>
        /// <param name="value">An AttributeTreeNode object for addition.</param>
        /// <returns>True if value added, otherwise, false.</returns>
        private static bool AddToTable(AttributeValue[] table, AttributeValue value)
        {
            int bucketIndex = value.GetHashCode() % table.Length;

            for (int i = bucketIndex; i < table.Length; i += 1)
            {
                AttributeValue node = table[i];
                
                AttributeValue firstNode = node;
                AttributeValue secondNode = value;
                if (firstNode == secondNode)
                    return false;

                if (node == null)
                {
                    table[i] = value;
                    return true;
                }
            }

            for (int i = 0; i < bucketIndex; i += 1)
            {
                if (table[i] == value)
                    return false;

                if (table[i] != null)
                    continue;

                table[i] = value;
                return true;
            }

            throw new System.InvalidOperationException();
        }
    }
}
