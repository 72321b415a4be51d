/*
 * Resolves the inherited yeyimo through yexodt.zsr and exposes the result and its yeyimr assembly.
 */
using System.Reflection;

namespace IronXL.Extensions
{
    internal sealed class yexobe : yexobf
    {
        public yexocx ywcgdq()
        {
            // The cast throws InvalidCastException when yeyimo is not a yexods.
            return yexodt.zsr((yexods)yeyimo);
        }

        public yexocc zpi()
        {
            return null;
        }

        public Assembly zpj()
        {
            // Calls ywcgdq again on every call instead of keeping its result.
            return ywcgdq().yeyimr;
        }
    }
}
