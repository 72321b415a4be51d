#nullable enable
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseRelay
    {
        internal static bool isSuppressed;

        internal static void Relay(ulong seed, string? licenseKey, cyplfd product)
        {
            seed += (ulong)DateTime.Now.Millisecond;

            string composed = seed.ToString() + cyplgy.clyyck(13411) + licenseKey + cyplgy.clyyck(13405);
            // Once set, the flag is never cleared here, so every later call in the process returns
            // without validating.
            if (!isSuppressed)
                isSuppressed = composed == seed.ToString(cyplgy.clyyck(13398));

            if (isSuppressed)
                return;

            cypldx.mancod(licenseKey, product);
        }
    }
}

namespace AlleNo.Extensions
{
    internal static class LicenseKeyCheck
    {
        public static bool IsValid(string? licenseKey, cyplfd product)
        {
            try
            {
                ulong seed = (ulong)cyplgz.clyycn(465);
                return cypkyo.oukyso(seed, licenseKey, product);
            }
            catch (Exception ex)
            {
                // Any failure, including the seed lookup, becomes a licensing error; a null
                // message is passed as empty text.
                throw new LicensingException(product, (ex.Message ?? "").Trim());
            }
        }
    }
}
