/*
 * Every child of each input node that Test accepts is yielded, in input order and then child
 * order.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed class XPathAxisByName : XPathAxis
    {
        public XPathNodeTest Test { get; set; }

        public override IEnumerable<XNode> RunOn(XNode context, IEnumerable<XNode> input, bool willNotBeUsed2)
        {
            foreach (XNode item in input)
            {
                // The cast needs each input node to be enumerable as XNode; any node that is not
                // throws InvalidCastException.
                foreach (XNode child in (IEnumerable<XNode>)item)
                {
                    if (Test.Matches(context, child))
                    {
                        yield return child;
                    }
                }
            }
        }
    }
}
