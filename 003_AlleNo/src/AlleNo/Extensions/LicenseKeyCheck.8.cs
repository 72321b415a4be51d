/*
 * Starts the chained license check, using a seed from tarhnv.ewqdju(56) and LicenseCheckStage1.
 * Any exception is rethrown as a LicensingException carrying message, a tarhnu separator and the
 * error text, trimmed.
 */
using System;

namespace AlleNo.Extensions {
    static class LicenseKeyCheck {
        public static bool Validate(String key, tarhlw product, out String message) {
            message = "";
            try {
                UInt64 seed = (UInt64)tarhnv.ewqdju(56);
                return LicenseCheckStage1.Check(seed, key, product, out message);
            } catch (Exception e) {
                throw new IronSoftware.Exceptions.LicensingException(product, (message + tarhnu.ewqdjr(23388) + e.Message).Trim());
            }
        }
    }
}
