/*
 * Ends the void chain. It adds the current millisecond (0–999) to value and builds a string from
 * value, key and two table strings. Unless the static flag isMatched is set, it calls
 * esarzr.omrohq with key and context.
 */
#nullable enable
using System;

namespace AlleNo.Extensions;

internal static class esarug
{
    /// <summary>
    /// Shared by all calls; this method assigns it only while false, so once true every later call
    /// returns early.
    /// </summary>
    internal static bool isMatched;

    internal static void prckyu(ulong value, string? key, esasbr context)
    {
        value += (ulong)DateTime.Now.Millisecond;
        string composed = value.ToString() + esasdp.repwcw(29383) + key + esasdp.repwcw(29385);
        if (!isMatched)
        {
            isMatched = composed == value.ToString(esasdp.repwcw(29392));
        }

        if (isMatched)
        {
            return;
        }

        esarzr.omrohq(key, context);
    }
}
