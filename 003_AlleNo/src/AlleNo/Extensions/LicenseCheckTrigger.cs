/*
 * Adds the current millisecond to a seed, then passes the key and product to xlirkq.wufkfn unless
 * the static skipCheck flag is set.
 */
namespace AlleNo.Extensions {
    internal static class LicenseCheckTrigger {
        internal static bool skipCheck;
        internal static void Run(ulong seed, string licenseKey, xlirmm product) {
            seed += (ulong)System.DateTime.Now.Millisecond;
            string composed = seed.ToString() + xliroi.ynfrlg(26770) + licenseKey + xliroi.ynfrlg(26764);
            // skipCheck is only recomputed while false, so once set it is not cleared here.
            if ((!skipCheck ? 0 : 1) == 0) {
                skipCheck = composed == seed.ToString(xliroi.ynfrlg(26759));
            }
            int state;
            if (skipCheck) {
                state = 0;
            } else {
                state = 1;
            }
            if (state == 0) {
                return;
            }
            xlirkq.wufkfn(licenseKey, product);
        }
    }
}
