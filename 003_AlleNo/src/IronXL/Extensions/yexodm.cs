/*
 * A yexode node holding two yexodf references and a PropertyInfo; bsxmjx reports the inherited
 * yeyioh flag.
 */
using System.Reflection;

namespace IronXL.Extensions
{
    internal class yexodm : yexode
    {
        public yexodf yeyipn;
        public yexodf yeyipo;
        public PropertyInfo yeyipp;

        public bool bsxmjx()
        {
            return yeyioh;
        }

        public yexodb zse()
        {
            return this;
        }
    }
}
