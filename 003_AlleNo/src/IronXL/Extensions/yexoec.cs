/*
 * Declares a yexods node type with no state of its own, created by yexoeb.yhabnc.
 */
using System.CodeDom.Compiler;
namespace IronXL.Extensions
{
    internal sealed class yexoec : yexods
    {
        public yexoec()
        {
        }
    }
}
