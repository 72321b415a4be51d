using System;

namespace AlleNo.Extensions;

/// <summary>
/// Provides the embedded Ed25519 public key (hex) used to verify IronXL license signatures.
/// </summary>
internal static class LicensePublicKeys
{
    private const string PublicKeyHex = "0954ceb02b027e26a9871d667a4c0d92965262a817e45632386afcb88386a326";

    /// <summary>
    /// Built once at type load; a malformed constant throws here, surfacing as a type
    /// initialization failure.
    /// </summary>
    private static readonly byte[][] keys = [ParseHex(PublicKeyHex)];
    /// <summary>
    /// Returns the shared arrays themselves, so a caller that writes to them changes the key for
    /// every later use.
    /// </summary>
    public static byte[][] All => keys;

    private static byte[] ParseHex(string hex)
    {
        // Exactly 64 hex digits are required, giving a 32-byte key.
        if (hex.Length != 64)
            throw new System.InvalidOperationException($"[PubKey] Bad key size should be {64} but is actually {hex.Length}");

        var result = new byte[hex.Length / 2];
        for (int i = 0; i < result.Length; i++)
            result[i] = System.Convert.ToByte(hex.Substring(i * 2, 2), 16);

        return result;
    }
}
