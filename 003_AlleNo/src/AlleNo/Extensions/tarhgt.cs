/*
 * Starts the second chain at tarhgu.twiion with a table-supplied seed and rethrows any failure as
 * a LicensingException.
 */
using System;
using IronSoftware.Exceptions;

#nullable enable

namespace AlleNo.Extensions;

internal static class tarhgt
{
    public static bool qqxhgw(string? key, tarhlw context, out string? message)
    {
        message = "";
        try
        {
            ulong seed = (ulong)tarhnv.ewqdju(585);
            return tarhgu.twiion(seed, key, context, out message);
        }
        catch (Exception ex)
        {
            // message is an out argument, so it holds whatever the chain last wrote before the
            // throw. The separator and exception text are appended, then trimmed.
            throw new LicensingException(context, (message + tarhnu.ewqdjr(20504) + ex.Message).Trim());
        }
    }
}
