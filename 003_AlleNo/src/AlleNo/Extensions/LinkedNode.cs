/*
 * Plain node holding a flag, an unsigned 16-bit value and left and right links.
 */
namespace AlleNo.Extensions
{
    internal sealed class LinkedNode
    {
        internal bool Flag;

        internal ushort Value;

        internal LinkedNode Left;

        internal LinkedNode Right;
    }
}
