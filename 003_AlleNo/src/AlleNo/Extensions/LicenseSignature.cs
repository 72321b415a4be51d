/*
 * Decodes the signature part of a license key into a version byte, a key id and the signature
 * bytes. TryParse decodes the text, checks the decoded length, and requires that re-encoding the
 * bytes reproduces the input after normalising it, so each signature has one accepted spelling.
 * Decode failures, wrong lengths and mismatches are logged and return false with a null signature.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal sealed class LicenseSignature
    {
        public const int EncodedLength = 67;
    public const int KeyIdLength = 2;
    private readonly byte version;
    private readonly byte[] keyId;
    private readonly byte[] signatureBytes;
    private LicenseSignature(byte version, byte[] keyId, byte[] signatureBytes)
    {
        this.version = version;
        this.signatureBytes = signatureBytes;
        this.keyId = keyId;
    }
    public byte Version
    {
        get
        {
            return version;
        }
    }
    public byte[] KeyId
    {
        get
        {
            return keyId;
        }
    }
    public byte[] SignatureBytes
    {
        get
        {
            return signatureBytes;
        }
    }
    public static bool TryParse(string text, out LicenseSignature signature)
    {
        signature = null;
        if(string.IsNullOrWhiteSpace(text) )return vnhvdv.yspvfk(0) != 0;
        byte[] decoded;
        try
        {
            decoded = vnhuzu.gennsl(text);
        }
        catch(vnhuzu.llcrvv decodeException)
        {
            IronSoftware.Logger.Log(vnhvdu.yspvfh(18515) + decodeException.Message + vnhvdu.yspvfh(18573), ConsoleColor.DarkYellow);
            return vnhvdv.yspvfk(0) != 0;
        }
        // The decoded length must equal one fixed size, because the copies below read the version,
        // id and signature bytes at fixed offsets.
        if(decoded.Length != vnhvdv.yspvfk(44))
        {
            IronSoftware.Logger.Log(string.Format(vnhvdu.yspvfh(18571), decoded.Length, vnhvdv.yspvfk(44)), ConsoleColor.DarkYellow);
            return vnhvdv.yspvfk(0) != 0;
        }
        if(!MatchesEncoding(text, decoded))
        {
            IronSoftware.Logger.Log(vnhvdu.yspvfh(18681), ConsoleColor.DarkYellow);
            return vnhvdv.yspvfk(0) != 0;
        }
        var id = new byte[vnhvdv.yspvfk(5)];
        var bytes = new byte[vnhvdv.yspvfk(16)];
        // The version, key id and signature bytes are copied from fixed offsets into arrays owned
        // by the new instance.
        Array.Copy(decoded, vnhvdv.yspvfk(1), id, vnhvdv.yspvfk(0), vnhvdv.yspvfk(5));
        Array.Copy(decoded, vnhvdv.yspvfk(6), bytes, vnhvdv.yspvfk(0), bytes.Length);
        signature = new(decoded[vnhvdv.yspvfk(0)], id, bytes);
        return vnhvdv.yspvfk(1) != 0;
    }
    private static bool MatchesEncoding(string text, byte[] decoded)
    {
        // Removes whitespace and the separator character, trims a trailing character and
        // upper-cases, putting the input in the form the encoder's output is compared against.
        var normalized = new string(text.Where(character=>!char.IsWhiteSpace(character) &&  character != vnhvdv.yspvfk(15)).ToArray()).TrimEnd((char)vnhvdv.yspvfk(13)).ToUpperInvariant();
        // Re-encodes with the flag off and compares ordinally, rejecting other spellings that
        // decode to the same bytes.
        var reencoded = vnhuzu.gennsm(decoded, vnhvdv.yspvfk(0) != 0);
        return string.Equals(normalized,reencoded,StringComparison.Ordinal);
    }
   }
}
