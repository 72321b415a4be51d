/*
 * A tree node holding a flag, a 16-bit value, and left and right children.
 */
namespace IronXL.Extensions
{
	internal sealed class Node
	{
		internal bool Flag;

		internal ushort Value;

		internal Node Left;

		internal Node Right;
	}
}
