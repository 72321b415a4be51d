/*
 * Every input node is checked with Test against the context. Containers contribute themselves and
 * all their descendants, in DescendantsAndSelf order, while other nodes contribute only
 * themselves.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed class FilterByNamespaceAxis : XPathAxis
    {
        public XPathNodeTest Test { get; set; }

        public override IEnumerable<XNode> RunOn(XNode context, IEnumerable<XNode> input, bool willNotBeUsed)
        {
            foreach (XNode item in input)
            {
                XContainer container = item as XContainer;
                if (container != null)
                {
                    // If one input lies inside another input container, it is visited once for
                    // each, so it can be yielded more than once.
                    foreach (XNode descendant in container.DescendantsAndSelf())
                    {
                        if (Test.Matches(context, descendant))
                        {
                            yield return descendant;
                        }
                    }
                }
                else if (Test.Matches(context, item))
                {
                    yield return item;
                }
            }
        }
    }
}
