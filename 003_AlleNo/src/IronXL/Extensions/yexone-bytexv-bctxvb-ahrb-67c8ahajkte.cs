/*
 * Four task-returning write helpers forward to enhrik, each with its own yexomo value, a JsonToken
 * cast from a yexryu.qobowp result, an optional flag and the caller's cancellation token,
 * returning enhrik's task unchanged.
 */
using Newtonsoft.Json;
using System.Threading;
using System.Threading.Tasks;
namespace IronXL.Extensions
{
    internal sealed partial class yexone : yexona, yexomk
    {
        #region Write
        private Task enhril(CancellationToken cancellationToken)
        {
            // The flag is true only when qobowp returns nonzero.
            return this.enhrik(yexomo.kgblmw, (JsonToken)yexryu.qobowp(26), yexryu.qobowp(0) != 0, cancellationToken);
        }
        private Task enhrim(CancellationToken cancellationToken)
        {
            return this.enhrik(yexomo.kgblmx, (JsonToken)yexryu.qobowp(26), yexryu.qobowp(1) != 0, cancellationToken);
        }
        private Task enhrin(CancellationToken cancellationToken)
        {
            // Null means no flag value is passed.
            return this.enhrik(yexomo.kgblmy, (JsonToken)yexryu.qobowp(28), null, cancellationToken);
        }
        private Task enhrit(CancellationToken cancellationToken)
        {
            return this.enhrik(yexomo.kgblmz, (JsonToken)yexryu.qobowp(13), null, cancellationToken);
        }
        #endregion
    }
}
