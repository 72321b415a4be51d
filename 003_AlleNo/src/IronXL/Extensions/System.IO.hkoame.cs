/*
 * Async writers that each finish any earlier work before adding their own text, so output keeps
 * call order; the delimited writer puts a value between two fixed strings.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace IronXL.Extensions
{
    internal sealed partial class hkoame : hkoamg
    {
		public async Task WriteValueAsync(Task pendingTask, Uri value, CancellationToken cancellationToken = default(CancellationToken))
		{
			// Awaiting the pending task first keeps this write after the earlier one; if that task
			// faults, the exception surfaces here and nothing is written.
			await pendingTask.ConfigureAwait(false);
			// OriginalString writes the Uri exactly as it was constructed, without normalising it.
			await xhnqza(value.OriginalString, true, cancellationToken).ConfigureAwait(false);
		}

        public async Task WriteDelimitedAsync(string value, CancellationToken cancellationToken)
        {
			await nvsden(cancellationToken).ConfigureAwait(false);
			await hkoamt.yrvwfo(dyvdar, hkocxb.eudxrw("", 58361), cancellationToken).ConfigureAwait(false);
			// A null value becomes an empty string, so only the two surrounding strings are
			// written.
			await hkoamt.yrvwfo(dyvdar, value ?? string.Empty, cancellationToken).ConfigureAwait(false);
			await hkoamt.yrvwfo(dyvdar, hkocxb.eudxrw("", 60498), cancellationToken).ConfigureAwait(false);
        }

		public async Task WriteValueAsync(Task pendingTask, string value, CancellationToken cancellationToken = default(CancellationToken))
		{
			await pendingTask.ConfigureAwait(false);
			await xhnrbp(value, cancellationToken).ConfigureAwait(false);
		}
	}
}
