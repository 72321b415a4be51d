/*
 * Each input node is expanded into the nodes reached by repeated XPathAxis.NextNode steps from it.
 * Elements are kept when their name equals Name; when Name is null, every node is kept along with
 * the input node itself.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed class FilterByNameAxis : XPathAxis
    {
        public string Name { get; set; }

        public override IEnumerable<XNode> RunOn(XNode willNotBeUsed1, IEnumerable<XNode> input, bool willNotBeUsed2)
        {
            foreach (XNode item in input)
            {
                // With no Name the starting node is yielded as well; with a Name it is skipped,
                // and only nodes after it are tested.
                if (Name == null)
                {
                    yield return item;
                }

                XNode current = item;
                // Each step passes the previous result back in, with item as the fixed start, and
                // the loop ends when NextNode returns null.
                while ((current = XPathAxis.NextNode(item, current as XContainer, current)) != null)
                {
                    XElement element = current as XElement;
                    if (element != null)
                    {
                        // Elements are yielded when Name is null or equals their name; other nodes
                        // pass only when Name is null.
                        if (Name == null || element.Name == Name)
                        {
                            yield return element.Node;
                        }
                    }
                    else if (Name == null)
                    {
                        yield return current;
                    }
                }
            }
        }
    }
}
