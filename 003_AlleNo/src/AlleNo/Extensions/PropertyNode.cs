/*
 * Describes a property as a FunctionNode, so it shares the parameter and type data, and adds links
 * to its getter and setter MethodNode objects, the reflected PropertyInfo and an indexer flag.
 */
using System.Reflection;

namespace AlleNo.Extensions
{
    internal class PropertyNode : FunctionNode
    {
        public MethodNode Getter
        {
            get
            {
                return this.getter;
            }
            set
            {
                this.getter = value;
            }
        }

        /// <summary>
        /// MethodNode.IsPropertySetter compares a method with this reference, so assign the same
        /// MethodNode object whose SetProperty points back at this node.
        /// </summary>
        public MethodNode Setter
        {
            get
            {
                return this.setter;
            }
            set
            {
                this.setter = value;
            }
        }

        public PropertyInfo PropertyInfo
        {
            get
            {
                return this.propertyInfo;
            }
            set
            {
                this.propertyInfo = value;
            }
        }

        public bool IsIndexer
        {
            get
            {
                return this.isIndexer;
            }
            set
            {
                this.isIndexer = value;
            }
        }

        private MethodNode getter;

        private MethodNode setter;

        private PropertyInfo propertyInfo;

        private bool isIndexer;
    }
}
