/*
 * Starts the xlirhz.lrrkix chain with a fixed xliroj seed, passing key and context unchanged.
 */
namespace AlleNo.Extensions;

internal static class xlirhy {
    public static void fjhmiv(string key, xlirmm context) {
        ulong seed = (ulong)xliroj.ynfrlj(775);
        xlirhz.lrrkix(seed, key, context);
    }
}
