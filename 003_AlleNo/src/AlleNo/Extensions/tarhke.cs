/*
 * Adds the current millisecond to the seed and, unless iavhxr ends up set, passes key and product
 * to tarhle.ivhpff.
 */
#nullable enable
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal static class tarhke
{
    internal static bool iavhxr;

    internal static void ghorvr(ulong seed, string? key, tarhlw product)
    {
        seed += (ulong)DateTime.Now.Millisecond;
        var text = seed + tarhnu.ewqdjr(20393) + key + tarhnu.ewqdjr(20407);
        // Once set, iavhxr stays true for later calls.
        tarhke.iavhxr = (1 == (tarhke.iavhxr ? 1 : 0) || text == seed.ToString(tarhnu.ewqdjr(20414)));
        if (tarhke.iavhxr)
        {
            return;
        }
        tarhle.ivhpff(key, product);
    }
}
