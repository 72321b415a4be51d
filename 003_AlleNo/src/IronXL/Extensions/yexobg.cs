/*
 * Sealed subclass of yexods that adds no members of its own.
 */
namespace IronXL.Extensions
{
    internal sealed class yexobg : yexods
    {
    }
}
