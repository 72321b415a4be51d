/*
 * Holds two TreeNode references together, as First and Second.
 */
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
	internal sealed class TreeNodePair
	{
		internal TreeNode First;

		internal TreeNode Second;
	}
}
