/*
 * Third step of the same chain, with the same shape as the other steps but different table
 * indices. The seed that reaches imdjvz.bbtseb is the one left after this step's modulus and
 * optional XOR.
 */
namespace AlleNo.Extensions
{
    internal static class imdjvy
    {
        internal static bool yimivl(ulong seed, string licenseKey, imdkez context, out string message)
        {
            seed %= (ulong)imdkgw.cmwfsg(253);
            if (seed < (ulong)imdkgw.cmwfsg(254))
            {
                if (seed % (ulong)imdkgw.cmwfsg(255) < (ulong)imdkgw.cmwfsg(30))
                {
                    seed ^= (ulong)imdkgw.cmwfsg(256);
                }

                ulong remainder = seed % (ulong)imdkgw.cmwfsg(8);
                int hash = remainder.ToString(imdkgv.cmwfsd(13703)).GetHashCode();
                // Because the hash text is short, this test turns on the appended string and the
                // table bound, not on the exact hash value.
                if ((hash.ToString() + imdkgv.cmwfsd(13743)).Length < imdkgw.cmwfsg(6))
                {
                    message = string.Format(imdkgv.cmwfsd(13712), seed);
                    message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                    return imdkgw.cmwfsg(0) != 0;
                }
            }

            return imdjvz.bbtseb(seed, licenseKey, context, out message);
        }
    }
}
