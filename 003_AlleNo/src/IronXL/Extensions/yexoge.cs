/*
 * Marker subtype of yexogo with no members of its own.
 */
namespace IronXL.Extensions
{
	internal sealed class yexoge : yexogo
	{
	}
}
