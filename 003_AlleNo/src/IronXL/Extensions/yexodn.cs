/*
 * A yexodl list node that also carries an unsigned yeyipq value.
 */
namespace IronXL.Extensions
{
    internal sealed class yexodn : yexodl
    {
        public uint yeyipq;
    }
}
