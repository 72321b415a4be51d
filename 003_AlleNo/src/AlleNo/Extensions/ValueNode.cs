/*
 * Plain data holders: a node with a flag, a 16-bit value and two node links, and a pair of nodes.
 */
namespace AlleNo.Extensions;

internal sealed class ValueNode
{
    internal bool Flag;

    internal ushort Value;

    internal ValueNode Left;

    internal ValueNode Right;
}

internal sealed class ValueNodePair
{
    internal ValueNode First;

    internal ValueNode Second;
}
