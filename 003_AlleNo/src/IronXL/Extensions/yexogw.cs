/*
 * A sealed yexogo subtype with an empty constructor and no members of its own.
 */
namespace IronXL.Extensions
{
    internal sealed class yexogw : yexogo
    {
        public yexogw()
        {
        }
    }
}
