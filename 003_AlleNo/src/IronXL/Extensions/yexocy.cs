/*
 * Exposes the yexodk view that yexodt.zso derives from the inherited yeyipw.
 */
namespace IronXL.Extensions
{
    internal sealed class yexocy : yexodl
    {
        public yexodk rcydop()
        {
            return yexodt.zso((yexods) this.yeyipw);
        }
    }
}
