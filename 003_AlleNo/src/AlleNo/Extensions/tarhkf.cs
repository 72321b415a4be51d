/*
 * Seeds the tarhkg.qoohjv chain from tarhnv.ewqdju(967) and wraps any exception in a
 * LicensingException carrying the product and the trimmed message.
 */
#nullable enable
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class tarhkf
{
    public static bool pewohh(string? key, tarhlw product)
    {
        try
        {
            var value = (ulong)tarhnv.ewqdju(967);
            return tarhkg.qoohjv(value, key, product);
        }
        catch (Exception ex)
        {
            throw new LicensingException(product, (ex.Message ?? "").Trim());
        }
    }
}
