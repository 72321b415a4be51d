/*
 * Both methods cast the inherited yeyimo to yexods and return yexodt.zso's result.
 */
namespace IronXL.Extensions
{
    internal sealed class yexobh : yexobf
    {
        public yexodk ofwkuc()
        {
            // The cast throws InvalidCastException when yeyimo is not a yexods.
            return yexodt.zso((yexods)yeyimo);
        }

        public yexodk ofwkud()
        {
            return yexodt.zso((yexods)yeyimo);
        }
    }
}
