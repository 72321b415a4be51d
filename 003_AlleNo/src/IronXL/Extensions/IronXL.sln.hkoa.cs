/*
 * Implements three axis steps, each overriding wyhjgu to map an input sequence of hkoaru nodes to
 * an output sequence. ChildAxis and ContentAxis filter candidates through the stored hkoask test's
 * xavvcq, passing the context node and hkoart context along. They use yield return, so the tests
 * run only while the caller enumerates. SelfAxis ignores the input and returns just the context
 * node.
 */
namespace IronXL.Extensions
{
    internal sealed class ChildAxis : hkoasi
    {
        internal hkoask nodeTest;
        public ChildAxis(hkoask test)
        {
            nodeTest = test;
        }
        public override System.Collections.Generic.IEnumerable<hkoaru> wyhjgu(hkoaru contextNode, System.Collections.Generic.IEnumerable<hkoaru> nodes, hkoart context)
        {
            foreach (hkoaru node in nodes)
            {
                // Each input node is cast to a sequence of its own children; children that pass
                // the test are yielded in their enumeration order.
                foreach (hkoaru child in (System.Collections.Generic.IEnumerable<hkoaru>)node)
                {
                    if (nodeTest.xavvcq(contextNode, child, context))
                    {
                        yield return child;
                    }
                }
            }
        }
    }
    internal sealed class ContentAxis : hkoasi
    {
        internal hkoask nodeTest;
        public ContentAxis(hkoask test)
        {
            nodeTest = test;
        }
        public override System.Collections.Generic.IEnumerable<hkoaru> wyhjgu(hkoaru contextNode, System.Collections.Generic.IEnumerable<hkoaru> nodes, hkoart context)
        {
            foreach (hkoaru node in nodes)
            {
                // A node that is an hkoark is replaced by the items from ffktqx, each tested on
                // its own; any other node is tested itself. For example, input of one container
                // with three items plus one plain node yields at most four results.
                hkoark container = (object)node as hkoark;
                if (container != null)
                {
                    foreach (hkoaru item in container.ffktqx())
                    {
                        if (nodeTest.xavvcq(contextNode, item, context))
                        {
                            yield return item;
                        }
                    }
                }
                else if (nodeTest.xavvcq(contextNode, node, context))
                {
                    yield return node;
                }
            }
        }
    }
    internal sealed class SelfAxis : hkoasi
    {
        private SelfAxis()
        {
        }
        public override System.Collections.Generic.IEnumerable<hkoaru> wyhjgu(hkoaru contextNode, System.Collections.Generic.IEnumerable<hkoaru> nodes, hkoart context)
        {
            // Built eagerly, not lazily; the nodes and context arguments are unused, so the result
            // is always exactly one element, even when contextNode is null.
            hkoaru[] result = new hkoaru[1];
            result[0] = contextNode;
            return result;
        }
        /// <summary>
        /// With the constructor private, this field is how callers get a SelfAxis; the class has no
        /// fields, so one instance serves every use.
        /// </summary>
        public static readonly SelfAxis Instance = new SelfAxis();
    }
}
