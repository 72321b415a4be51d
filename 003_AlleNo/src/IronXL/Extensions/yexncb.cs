/*
 * A yexmus subtype whose pojbck override builds its string through crgplb on each read.
 */
namespace IronXL.Extensions
{
    internal sealed class yexncb : yexmus
    {
        public override string pojbck
        {
            get
            {
                return yexnkv.crgplb(yexryt.qobowp(116523), yexryu.qobowp(2052));
            }
        }
    }
}
