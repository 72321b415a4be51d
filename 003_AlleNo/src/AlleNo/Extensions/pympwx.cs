/*
 * Writes JSON values and comments asynchronously to cmkktn. Each step is awaited in turn with
 * ConfigureAwait(false), so pieces land in order and continuations skip the caller's context. The
 * After helpers first await a write already in progress, then write their value.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal sealed partial class pympwx : pympwz
    {

        #region Async
        public async Task WriteTimeSpanValueAsync(TimeSpan value, CancellationToken cancellationToken)
        {
            // gupswo is told a JsonToken.String comes before any characters are written.
            await gupswo(JsonToken.String, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
            await pympxm.wecprn(cmkktn, cmkktr, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
            // A null format with the invariant culture gives the constant form, so 1 day 2 h 3 min
            // 4 s becomes 1.02:03:04, with cmkktr written on both sides.
            await pympxm.wecpro(cmkktn, value.ToString(null, CultureInfo.InvariantCulture), cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
            await pympxm.wecprn(cmkktn, cmkktr, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
        }

        private async Task WriteUriValueAfterAsync(Task task, Uri value, CancellationToken cancellationToken)
        {
            await task.ConfigureAwait(continueOnCapturedContext: false);
            // The Uri's OriginalString is written as given, not a normalized form.
            await juclsn(value.OriginalString, true, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
        }

        public async Task WriteCommentAsync(string text, CancellationToken cancellationToken)
        {
            await gupswh(cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
            await pympxm.wecpro(cmkktn, pymsgz.mckicg(530737), cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
            // Null text is written as an empty string, so both surrounding strings are still
            // emitted.
            await pympxm.wecpro(cmkktn, text ?? string.Empty, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
            await pympxm.wecpro(cmkktn, pymsgz.mckicg(530740), cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
        }

        private async Task WriteStringValueAfterAsync(Task task, string value, CancellationToken cancellationToken)
        {
            await task.ConfigureAwait(continueOnCapturedContext: false);
            await juclvc(value, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
        }

        #endregion
    }
}
