/*
 * Extends yexoef with a FieldInfo, flags and its own yeyinw. The overloaded vfqlyx gets or sets
 * the inherited yeyint, or builds a yexocz from a yexodv.
 */
using System.Reflection;
namespace IronXL.Extensions
{
    internal sealed class yexoda : yexoef
    {
        public bool yeyinr;
        public bool yeyiny, yeyinz, yeyioa;
        public void vfqlyx(yexogo value)
        {
            this.yeyint = value;
        }

        public yexogo vfqlyx()
        {
            return this.yeyint;
        }

        public yexocx zrr()
        {
            return yexodt.zsr((yexods) this.yeyipw);
        }

        public yexobe zrs()
        {
            return this.yeyinw;
        }

        public yexocz vfqlyx(yexodv source)
        {
            // Passes yeyipv, the zrr view of yeyipw and the kind cast from qobowp(1007) to
            // source.dfytqh, then converts the result with yexodt.zsz.
            var result = yexodt.zsz(source.dfytqh(this.yeyipv, zrr(), (yexody) yexryu.qobowp(1007)));
            return result;
        }

        public FieldInfo yeyiob;
        public yexobe yeyinw;
    }
}
