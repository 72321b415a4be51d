/*
 * Defines a stateless yexoez node whose only data are the fixed kind and owner passed to its base.
 */
using System.CodeDom.Compiler;
namespace IronXL.Extensions
{
    internal sealed class yexoep : yexoez
    {
        public yexoep(yexogo owner)
            : base((yexobu)yexryu.qobowp(35), owner)
        {
        }
    }
}
