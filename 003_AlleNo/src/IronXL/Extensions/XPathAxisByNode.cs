/*
 * The input is ignored and a one-element array holding the context node is returned, through one
 * shared instance.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed class XPathAxisByNode : XPathAxis
    {
        public static readonly XPathAxisByNode Instance = new XPathAxisByNode();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        private XPathAxisByNode()
        {
        }

        public override IEnumerable<XNode> RunOn(XNode context, IEnumerable<XNode> input, bool willNotBeUsed2)
        {
            // A null context still gives an array with one element.
            return new XNode[1]
            {
            context
            };
        }
    }
}
