/*
 * Declares an empty yexocx subtype and an abstract yexods base that holds a protected yexogo for
 * its subclasses.
 */
using System.CodeDom.Compiler;
namespace IronXL.Extensions
{
    internal sealed class yexoee : yexocx
    {
        public yexoee()
        {
        }
    }
    internal abstract class yexoef : yexods
    {
        protected yexogo yeyint;
        protected yexoef()
        {
        }
    }
}
