/*
 * Runs the Guard chain from a seed in the value table. Any exception is rethrown as a
 * LicensingException with the trimmed message, or an empty one if the message is null.
 */
using IronSoftware.Exceptions;

namespace AlleNo.Extensions {
  internal static class LicenseKeyValidator {
    public static bool Validate(string licenseKey, vnhvbw product) {
      try {
        var
    seed = (ulong)vnhvdv.yspvfk(476);
        return LicenseKeyGuardStep1.Check(seed, licenseKey, product);
      } catch (System.Exception error) {
        throw new IronSoftware.Exceptions.LicensingException(product, (error.Message ?? "").Trim());
      }
    }
  }

}
