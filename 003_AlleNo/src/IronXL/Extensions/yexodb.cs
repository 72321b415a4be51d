/*
 * Sealed yexodm subclass that adds no members of its own.
 */
namespace IronXL.Extensions
{
    internal sealed class yexodb : yexodm
    {
    }
}
