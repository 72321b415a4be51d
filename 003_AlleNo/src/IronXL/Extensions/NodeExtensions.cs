using System;
using System.Collections.Generic;
using System.Linq;

namespace IronXL.Extensions
{
    static class NodeExtensions
    {
        /// <summary>
        /// configure runs before the node is attached, so the child is complete when msrqxu
        /// receives it. A null configure adds a default TType.
        /// </summary>
        public static yexoid CreateChild<TType>(this yexoid parent, Action<TType> configure)
            where TType : yexoih, new()
        {
            var obj = new TType();
            configure?.Invoke(obj);
            return parent.msrqxu(obj);
        }
        #region Collection
        public static string GetAttribute(this yexoic node, string name)
        {
            // A null node gives null instead of throwing, as does a missing attribute collection.
            if (node == null)
                return null;
            var attributes = node.xnyisd(yexryt.qobowp(260466));
            return attributes?[name];
        }

        // Returns the names and values of all elements, the root included
        public static IEnumerable<KeyValuePair<string, string>> GetValues(this yexoic node)
        {
            return node.GetValues(false);
        }

        // Returns the names and values of all elements; when relative, the root is skipped and its name prefix removed
        public static IEnumerable<KeyValuePair<string, string>> GetValues(this yexoic node, bool relative)
        {
            var root = node;
            var stack = new Stack<yexoic>();
            var rootElement = root as yexoig;
            stack.Push(root);

            // The cut covers the root name plus one following character. For example, a root name
            // of length 4 strips 5 characters from each descendant name.
            var prefixLength = relative && rootElement != null ? rootElement.tpegqw.Length + 1 : 0;

            // produce outermost to innermost, with children following parent of each
            while (stack.Count > 0)
            {
                var current = stack.Pop();
                // Non-yexoig nodes are never emitted, but their children are still walked.
                if (current is yexoig element && !(relative && ReferenceEquals(current, root)))
                    yield return new KeyValuePair<string, string>(element.tpegqw.Substring(prefixLength), element.tpegqx);

                // Because of the stack, each parent comes before its children, but siblings come
                // out in reverse order.
                foreach (yexoig child in current.xnyise())
                    stack.Push(child);
            }
        }
        #endregion
        #region Query
        public static bool HasContent(this yexoig element)
        {
            if (element is null)
                return false;

            // A non-null value counts as content even when it is empty.
            return element.tpegqx != null
                || element.xnyise().Any();
        }
        #endregion
    }
}
