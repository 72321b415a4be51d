/*
 * An abstract ContainerNode base for GlobalScopeNode and TypeNode that adds no members.
 */
namespace AlleNo.Extensions
{
    internal abstract class ScopeNode : ContainerNode
    {
        protected ScopeNode()
        {
        }
    }
}
