/*
 * Groups two LinkedNode references, First and Second, with no behavior of its own.
 */
namespace AlleNo.Extensions
{
    internal sealed class NodePair
    {
        internal LinkedNode First;

        internal LinkedNode Second;
    }
}
