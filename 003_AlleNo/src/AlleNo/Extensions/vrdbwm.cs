/*
 * Starts the vrdbwn.nmivdl chain with a seed from vrdcck.jwfyce(776) plus the caller's key and
 * context.
 */
using babe94ced753dd23;
using Babel.Licensing;
using IronXL.Drawing;

namespace AlleNo.Extensions;

internal static class vrdbwm
{
    public static void owufpj(string key, vrdcao context)
    {
        ulong seed = (ulong)vrdcck.jwfyce(776);
        vrdbwn.nmivdl(seed, key, context);
    }
}
