/*
 * Starts the void chain by passing a seed taken from fhawrd.mftaav(269) to fhawgc.hmvrok.
 */
using IronXL.FetchAndUpdateBook;
namespace AlleNo.Extensions
{
    static class fhawgb
    {
        public static void iamloj(string key, fhawpe product)
        {
            ulong seed = (ulong)fhawrd.mftaav(269);
            fhawgc.hmvrok(seed, key, product);
        }
    }
}
