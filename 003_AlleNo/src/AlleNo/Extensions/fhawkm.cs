namespace AlleNo.Extensions
{
    /// <summary>
    /// Entry point that starts the void part of the chain with a fixed starting index.
    /// </summary>
    internal static class fhawkm
    {
        public static void qyvbdy(string seed, fhawpe key)
        {
            // The starting index is passed in as a constant, so seed and key are the only inputs
            // from the caller.
            fhawkn.adpfdc((ulong)fhawrd.mftaav(774), seed, key);
        }
    }
}
