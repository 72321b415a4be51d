/*
 * Four private helpers each return the task from one doovrj call, passing a gfvhyf member, a
 * JsonToken cast from a gfviii.cnjjhw result, a value and the caller's cancellation token.
 */
namespace AlleNo.Extensions
{
    using System.Threading;
    using System.Threading.Tasks;
    using Newtonsoft.Json;

    internal sealed partial class ExcelPivotTableExtensions : gfvhyr, gfvhyb
    {
        private Task WriteFirstFlagAsync(CancellationToken cancellationToken)
        {
            // The value is a bool, true whenever gfviii.cnjjhw(0) returns nonzero.
            return this.doovrj(gfvhyf.vmstlg, (JsonToken)gfviii.cnjjhw(27), gfviii.cnjjhw(0) != 0, cancellationToken);
        }

        private Task WriteSecondFlagAsync(CancellationToken cancellationToken)
        {
            // Same shape as the first flag, but tests gfviii.cnjjhw(1).
            return this.doovrj(gfvhyf.vmstlh, (JsonToken)gfviii.cnjjhw(27), gfviii.cnjjhw(1) != 0, cancellationToken);
        }

        private Task WriteThirdPropertyAsync(CancellationToken cancellationToken)
        {
            // Passes null as the value, unlike both flag helpers.
            return this.doovrj(gfvhyf.vmstli, (JsonToken)gfviii.cnjjhw(28), null, cancellationToken);
        }

        private Task WriteFourthPropertyAsync(CancellationToken cancellationToken)
        {
            return this.doovrj(gfvhyf.vmstlj, (JsonToken)gfviii.cnjjhw(13), null, cancellationToken);
        }
    }
}
