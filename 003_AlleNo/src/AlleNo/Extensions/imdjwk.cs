/*
 * Step of the void chain that applies the same seed arithmetic. Unless the length test ends it, it
 * continues in imdjwl.wthuwh, passing the key and context through unchanged.
 */
namespace AlleNo.Extensions
{
    internal static class imdjwk
    {
        internal static void syetog(ulong seed, string licenseKey, imdkez context)
        {
            seed %= (ulong)imdkgw.cmwfsg(301);
            if (seed < (ulong)imdkgw.cmwfsg(302))
            {
                if (seed % (ulong)imdkgw.cmwfsg(303) < (ulong)imdkgw.cmwfsg(8))
                {
                    seed ^= (ulong)imdkgw.cmwfsg(304);
                }

                ulong remainder = seed % (ulong)imdkgw.cmwfsg(305);
                int hash = remainder.ToString(imdkgv.cmwfsd(13595)).GetHashCode();
                if ((hash.ToString() + imdkgv.cmwfsd(13612)).Length < imdkgw.cmwfsg(6))
                {
                    return;
                }
            }

            // The seed passed on reflects this step's modulus and any XOR.
            imdjwl.wthuwh(seed, licenseKey, context);
        }
    }
}
