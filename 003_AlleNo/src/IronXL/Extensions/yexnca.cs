/*
 * Passes two type keys, each with a new instance, to pcqhtl on the shared llpcrl instance. Call it
 * before anything looks those keys up.
 */
namespace IronXL.Extensions
{
    internal sealed class yexnca
    {
        public static void qyouuq()
        {
            yexmxv a = yexmxv.llpcrl;
            a.pcqhtl(typeof(yexmwy<yexnac>), new yexnae());
            a.pcqhtl(typeof(yexmwy<yexnbo>), new yexnbq());
        }
    }
}
