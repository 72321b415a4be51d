/*
 * Async continuation helpers for a JSON text writer: each awaits the pending earlier write before
 * its own, keeping output to gfeibj in call order. Indentation is written from the shared buffer
 * gfeibs.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
namespace AlleNo.Extensions;
internal sealed partial class mafijp : mafijr
{
	/// <summary>
	/// Only the first chunk includes the newline; later chunks start at newLineLength. With chunk
	/// size N and indentCount 2N+3, it writes the newline plus N, then N, then 3.
	/// </summary>
	private async Task WriteIndentAsync(int newLineLength, int indentCount, CancellationToken cancellationToken)
	{
		await mafike.mwcean(gfeibj, gfeibs, 0, newLineLength + Math.Min(indentCount, maflmq.lhgaqa(32)), cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
		while ((indentCount -= maflmq.lhgaqa(32)) > 0)
		{
			await mafike.mwcean(gfeibj, gfeibs, newLineLength, Math.Min(indentCount, maflmq.lhgaqa(32)), cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
		}
	}

	/// <summary>
	/// Awaiting task first keeps the integer after the write it follows.
	/// </summary>
	private async Task WriteIntegerAfterAsync(Task task, ulong value, bool negative, CancellationToken cancellationToken)
	{
		await task.ConfigureAwait(continueOnCapturedContext: false);
		await mfxdiw(value, negative, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
	}

	private async Task WriteRawAfterAsync(Task task, string text, CancellationToken cancellationToken)
	{
		await task.ConfigureAwait(continueOnCapturedContext: false);
		await mafike.mwceam(gfeibj, text, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
	}

	private async Task WriteBytesAsync(byte[] value, CancellationToken cancellationToken)
	{
		await bvkcrv(JsonToken.Bytes, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
		await gfeibj.WriteAsync(gfeibn).ConfigureAwait(continueOnCapturedContext: false);
		// mmoxgg after this writes out whatever lxensk still holds before the closing gfeibn; a
		// null value throws here, after the opening gfeibn.
		await lxensk.mmoxge(value, 0, value.Length, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
		await lxensk.mmoxgg(cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
		await gfeibj.WriteAsync(gfeibn).ConfigureAwait(continueOnCapturedContext: false);
	}

	private async Task WriteUriAfterAsync(Task task, Uri value, CancellationToken cancellationToken)
	{
		await task.ConfigureAwait(continueOnCapturedContext: false);
		// Writes OriginalString, not a normalized form.
		await mfxdjb(value.OriginalString, true, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
	}
}
