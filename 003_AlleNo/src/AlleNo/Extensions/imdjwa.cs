/*
 * Last seed-reducing step before imdjwb.jhafli. It applies a modulus, an optional XOR and the
 * hash-length exit like the earlier steps, so the seed passed on carries every change made along
 * the chain.
 */
namespace AlleNo.Extensions
{
    internal static class imdjwa
    {
        internal static bool rpoljz(ulong seed, string licenseKey, imdkez context, out string message)
        {
            seed %= (ulong)imdkgw.cmwfsg(262);
            if (seed < (ulong)imdkgw.cmwfsg(263))
            {
                if (seed % (ulong)imdkgw.cmwfsg(264) < (ulong)imdkgw.cmwfsg(39))
                {
                    // The XOR runs only when the seed modulo one table value falls below another,
                    // so it can lift the seed above the bound the modulus just set.
                    seed ^= (ulong)imdkgw.cmwfsg(265);
                }

                ulong remainder = seed % (ulong)imdkgw.cmwfsg(266);
                int hash = remainder.ToString(imdkgv.cmwfsd(13617)).GetHashCode();
                if ((hash.ToString() + imdkgv.cmwfsd(13650)).Length < imdkgw.cmwfsg(6))
                {
                    message = string.Format(imdkgv.cmwfsd(13657), seed);
                    message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                    return imdkgw.cmwfsg(0) != 0;
                }
            }

            return imdjwb.jhafli(seed, licenseKey, context, out message);
        }
    }
}
