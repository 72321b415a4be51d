/*
 * Checks a license key for a target. Verify gets a seed from fbusjz.bbmefm, passes it with the key
 * to fbusfi.msonce, and rethrows any failure as a LicensingException. Forward builds a string from
 * a time-shifted seed and the key, and hands the key on to fbusgg.knljey unless the shared
 * isMatched flag is set.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseRelay
    {
        internal static global::System.Boolean isMatched;

        internal static void Forward(global::System.UInt64 seed, global::System.String key, fbusic target)
        {
            seed += (global::System.UInt64)global::System.DateTime.Now.Millisecond;
            global::System.String composed = seed.ToString() + fbusjy.bbmefj(32453) + key + fbusjy.bbmefj(32505);
            // Only reassigned while false, so once true it stays true and every later Forward call
            // returns early.
            if ((!isMatched ? 0 : 1) == 0) {
                isMatched = composed == seed.ToString(fbusjy.bbmefj(32399));
            }
            if ((isMatched ? 0 : 1).Equals(0))
            {
                return;
            }
            fbusgg.knljey(key, target);
        }
    }
    internal static class LicenseVerifier
    {
        public static bool Verify(global::System.String key, fbusic target)
        {
            try
            {
                global::System.UInt64 seed = (global::System.UInt64)fbusjz.bbmefm(952);
                return fbusfi.msonce(seed, key, target);
            }
            catch(global::System.Exception ex)
            {
                // A null message becomes an empty string before trimming.
                throw new global::IronSoftware.Exceptions.LicensingException(target, (ex.Message ?? "").Trim());
            }
        }
    }
}
