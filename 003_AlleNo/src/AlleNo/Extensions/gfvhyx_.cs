/*
 * Writes indentation, values, integers and property names asynchronously to the text writer in
 * cgllqo. Indentation is copied from the character buffer cgllqx. Each *AfterAsync method awaits
 * the pending task it is given before writing, so a caller can chain a write onto an earlier write
 * that has not finished and keep the output in order. Property names are followed by the character
 * from gfviii.cnjjhw(117).
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    internal sealed partial class gfvhyx : gfvhyz
    {
        private async Task WriteIndentAsync(int newLineLength, int indentCount, CancellationToken cancellationToken)
        {
            // The first write takes the newline prefix of cgllqx plus at most one chunk of
            // indentation, where gfviii.cnjjhw(13) gives the chunk size.
            await gfvhzm.ecbbsl(cgllqo, cgllqx, 0, newLineLength + Math.Min(indentCount, gfviii.cnjjhw(13)), cancellationToken).ConfigureAwait(false);
            // Any remaining indentation is written in further chunks that start at offset
            // newLineLength, so the newline appears only once. A count of one chunk or less ends
            // the loop at once.
            while ((indentCount -= gfviii.cnjjhw(13)) > 0)
            {
                await gfvhzm.ecbbsl(cgllqo, cgllqx, newLineLength, Math.Min(indentCount, gfviii.cnjjhw(13)), cancellationToken).ConfigureAwait(false);
            }
        }

        private async Task WriteValueAfterAsync(Task pendingTask, string value, CancellationToken cancellationToken)
        {
            await pendingTask.ConfigureAwait(false);
            await gfvhzm.ecbbsk(cgllqo, value, cancellationToken).ConfigureAwait(false);
        }

        private async Task WriteIntegerAfterAsync(Task pendingTask, ulong magnitude, bool negative, CancellationToken cancellationToken)
        {
            await pendingTask.ConfigureAwait(false);
            await wwnkjm(magnitude, negative, cancellationToken).ConfigureAwait(false);
        }

        private async Task WritePropertyNameAfterAsync(Task pendingTask, string name, CancellationToken cancellationToken)
        {
            await pendingTask.ConfigureAwait(false);
            await wwnkjr(name, cgllqt, cancellationToken).ConfigureAwait(false);
            await cgllqo.WriteAsync((char)gfviii.cnjjhw(117)).ConfigureAwait(false);
        }

        private async Task WritePropertyNameAsync(string name, CancellationToken cancellationToken, bool escape)
        {
            // ywymaz runs before any part of the name is written.
            await ywymaz(name, cancellationToken).ConfigureAwait(false);
            if (escape)
            {
                // The escaping path passes cgllqt to wwnkjr, the same flag that controls
                // delimiters in the other branch.
                await wwnkjr(name, cgllqt, cancellationToken).ConfigureAwait(false);
            }
            else
            {
                // Unescaped names are written as given and are wrapped in cgllqs on both sides
                // only when cgllqt is set.
                if (cgllqt)
                {
                    await cgllqo.WriteAsync(cgllqs).ConfigureAwait(false);
                }
                await gfvhzm.ecbbsk(cgllqo, name, cancellationToken).ConfigureAwait(false);
                if (cgllqt)
                {
                    await cgllqo.WriteAsync(cgllqs).ConfigureAwait(false);
                }
            }
            await cgllqo.WriteAsync((char)gfviii.cnjjhw(117)).ConfigureAwait(false);
        }
    }
}
