/*
 * Holds the 32-byte public keys that signatures are checked against; each key is parsed from a
 * 64-character hex string when the type initializes.
 */
using System;

namespace AlleNo.Extensions;

internal static class vnhvbq
{
    private const string KeyHex = "0954ceb02b027e26a9871d667a4c0d92965262a817e45632386afcb88386a326";
    /// <summary>
    /// A bad string makes FromHex throw during type initialization, which surfaces as a
    /// TypeInitializationException on first access.
    /// </summary>
    private static readonly byte[][] Keys =
    {
        FromHex(vnhvdu.yspvfh(16910))
    };

    public static byte[][] gljehs => Keys;

    private static byte[] FromHex(string hex)
    {
        if (hex.Length != 64)
        {
            throw new InvalidOperationException(
                vnhvdu.yspvfh(17813) + string.Format(vnhvdu.yspvfh(17884), 64) +
                string.Format(vnhvdu.yspvfh(16934), 32, hex.Length));
        }

        var array = new byte[hex.Length / 2];
        for (var i = 0; i < array.Length; i = 1 + i)
        {
            // Each two-character pair is parsed as base-16; a non-hex character makes
            // Convert.ToByte throw.
            array[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
        }

        return array;
    }
}
