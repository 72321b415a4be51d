/*
 * Each of the four private methods forwards its cancellation token to rrjcbl, passing a qqyqlc
 * value, a qqyqlt cast from qqytdz.bvtfwh, and an optional payload.
 */
using System.Threading;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    internal sealed partial class qqyqls : qqyqlo, qqyqky
    {
        private Task rrjcbm(CancellationToken cancellationToken)
        {
            // The payload is a boxed bool that is true when bvtfwh(0) returns nonzero.
            return rrjcbl(qqyqlc.fwtplm, (qqyqlt)qqytdz.bvtfwh(18), (object)(qqytdz.bvtfwh(0) != 0), cancellationToken);
        }

        private Task rrjcbn(CancellationToken cancellationToken)
        {
            return rrjcbl(qqyqlc.fwtpln, (qqyqlt)qqytdz.bvtfwh(18), (object)(qqytdz.bvtfwh(1) != 0), cancellationToken);
        }

        private Task rrjcbo(CancellationToken cancellationToken)
        {
            // Passes null as the payload, unlike the two methods above.
            return rrjcbl(qqyqlc.fwtplo, (qqyqlt)qqytdz.bvtfwh(21), null, cancellationToken);
        }

        private Task rrjcbu(CancellationToken cancellationToken)
        {
            return rrjcbl(qqyqlc.fwtplp, (qqyqlt)qqytdz.bvtfwh(28), null, cancellationToken);
        }
    }
}
