/*
 * Binary tree node holding a leaf flag, ushort value and two children.
 */
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
	internal sealed class TreeNode
	{
		internal bool IsLeaf;

		internal ushort Value;

		internal TreeNode Left;

		internal TreeNode Right;
	}
}
