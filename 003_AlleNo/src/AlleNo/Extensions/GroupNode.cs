namespace AlleNo.Extensions
{
    /// <summary>
    /// A container with no behavior of its own. Children are added through ContainerNode.AddChild.
    /// </summary>
    internal sealed class GroupNode : ContainerNode
    {
    }
}
