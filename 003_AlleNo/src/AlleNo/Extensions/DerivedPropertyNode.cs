/*
 * A sealed PropertyNode subtype that adds no members of its own.
 */
namespace AlleNo.Extensions
{
    internal sealed class DerivedPropertyNode : PropertyNode
    {
    }
}
