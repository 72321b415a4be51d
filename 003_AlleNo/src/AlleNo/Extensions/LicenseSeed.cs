/*
 * Decodes the seed part of a licence key into a version byte, a 2-byte route proof and a 64-byte
 * code seed. TryParse decodes the text and requires exactly 67 bytes. It then re-encodes those
 * bytes and compares the result with the original text before splitting the buffer, logging each
 * failure and returning false.
 */
using System;
using System.Linq;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Parsed seed token of an IronXL licence key.
    /// </summary>
    internal sealed class LicenseSeed
    {
        public const int SeedLength = 67;
        public const int RouteProofLength = 2;

        private readonly byte version;
        private readonly byte[] routeProof;
        private readonly byte[] codeSeed;

        private LicenseSeed(byte version, byte[] routeProof, byte[] codeSeed)
        {
            this.version = version;
            this.routeProof = routeProof;
            this.codeSeed = codeSeed;
        }

        public byte Version => version;

        public byte[] RouteProof => routeProof;

        public byte[] CodeSeed => codeSeed;

        public static bool TryParse(string text, out LicenseSeed? seed)
        {
            seed = null;

            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }

            byte[] seedPlaintext;

            try
            {
                // A decoding failure of this helper's own exception type is logged and becomes a
                // false return; any other exception propagates to the caller.
                seedPlaintext = epdfjd.qshmvd(text);
            }
            catch (epdfjd.flflvc exception)
            {
                IronSoftware.Logger.Log(
                    $"[IronXL] Invalid seed format: {exception.Message}.",
                    ConsoleColor.DarkYellow);

                return false;
            }

            // One version byte, two route-proof bytes and 64 code-seed bytes, the same total as
            // SeedLength.
            if (seedPlaintext.Length != 1 + 64 + 2)
            {
                IronSoftware.Logger.Log(
                    $"[IronXL] Invalid seed payload length: expected 67 bytes, got {seedPlaintext.Length}.",
                    ConsoleColor.DarkYellow);

                return false;
            }

            if (!HasValidChecksum(text, seedPlaintext))
            {
                IronSoftware.Logger.Log(
                    "[IronXL] Invalid seed: checksum validation failed.",
                    ConsoleColor.DarkYellow);

                return false;
            }

            // Byte 0 is the version, bytes 1 and 2 are the route proof, and bytes 3 to 66 are the
            // code seed.
            var version = seedPlaintext[0];
            var routeProof = new byte[2];
            byte[] codeSeed;

            Array.Copy(
                seedPlaintext,
                1,
                routeProof,
                0,
                2);

            codeSeed = new byte[64];

            Array.Copy(
                seedPlaintext,
                3,
                codeSeed,
                0,
                codeSeed.Length);

            seed = new LicenseSeed(
                version,
                routeProof,
                codeSeed);

            return true;
        }

        /// <summary>
        /// Removes whitespace and dashes, drops trailing '=' characters and upper-cases the rest,
        /// then requires an exact match with the re-encoded bytes. So a lower-case seed with
        /// padding still passes if its bytes re-encode to the same upper-case text.
        /// </summary>
        private static bool HasValidChecksum(string text, byte[] seedPlaintext)
        {
            var trimmedSeed = new string(text
                .Where(character =>
                    !char.IsWhiteSpace(character)
                    && character != '-')
                .ToArray());

            var checksumAlphabet = trimmedSeed
                .TrimEnd('=')
                .ToUpperInvariant();

            return string.Equals(
                checksumAlphabet,
                epdfjd.qshmve(seedPlaintext, false),
                StringComparison.Ordinal);
        }
    }
}
