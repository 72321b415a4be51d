/*
 * Overrides six asynchronous reads inherited from pympwr, which yield a nullable bool, a byte
 * array, a nullable DateTime, DateTimeOffset, decimal or double. Each one is routed by ecrvma:
 * either to the inherited implementation or to a paired method such as suspbw. The cancellation
 * token is passed along unchanged.
 */
namespace AlleNo.Extensions
{
    internal sealed partial class pympwv : pympwr, pympwb
    {
        public  override System.Threading.Tasks.Task<System.Nullable<bool>> suspeq( System.Threading.CancellationToken bktg = default(System.Threading.CancellationToken))
        {
            // The base version runs only when ecrvma equals false. Any other value sends the same
            // token to suspbw instead.
            return ecrvma == false ? base.suspeq( bktg) : suspbw( bktg);
        }
        public  override System.Threading.Tasks.Task<byte[]> susper( System.Threading.CancellationToken bkti = default(System.Threading.CancellationToken))
        {
            return ecrvma == false ? base.susper( bkti) : suspbx( bkti);
        }
        public  override System.Threading.Tasks.Task<System.Nullable<System.DateTime>> suspes( System.Threading.CancellationToken bktk = default(System.Threading.CancellationToken))
        {
            return ecrvma == false ? base.suspes( bktk) : suspbz( bktk);
        }
        public  override System.Threading.Tasks.Task<System.Nullable<System.DateTimeOffset>> suspet( System.Threading.CancellationToken bktm = default(System.Threading.CancellationToken))
        {
            return ecrvma == false ? base.suspet( bktm) : suspca( bktm);
        }
        public  override System.Threading.Tasks.Task<System.Nullable<decimal>> suspeu( System.Threading.CancellationToken bkto = default(System.Threading.CancellationToken))
        {
            return ecrvma == false ? base.suspeu( bkto) : suspcb( bkto);
        }
        public  override System.Threading.Tasks.Task<System.Nullable<double>> suspev( System.Threading.CancellationToken bktq = default(System.Threading.CancellationToken))
        {
            // This uses the same dispatch as above. ecrvma is read anew on every call, so changing
            // it affects only the calls made after the change.
            return ecrvma == false ? base.suspev( bktq) : suspcc( bktq);
        }
    }
}
