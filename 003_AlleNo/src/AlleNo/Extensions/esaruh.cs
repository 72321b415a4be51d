/*
 * Public entry point of the bool chain. It seeds esarui.rmwuwd with a table value and turns any
 * exception into a LicensingException that carries context and the trimmed message, or an empty
 * string.
 */
#nullable enable
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class esaruh
{
    public static bool sffyju(string? key, esasbr context)
    {
        try
        {
            ulong seed = (ulong)esasdq.repwcz(473);
            return esarui.rmwuwd(seed, key, context);
        }
        catch (Exception ex)
        {
            throw new LicensingException(context, (ex.Message ?? "").Trim());
        }
    }
}
