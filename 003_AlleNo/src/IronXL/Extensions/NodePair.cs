/*
 * Holds two Node references, First and Second, and has no behavior of its own.
 */
namespace IronXL.Extensions
{
	internal sealed class NodePair
	{
		internal Node First;

		internal Node Second;
	}
}
