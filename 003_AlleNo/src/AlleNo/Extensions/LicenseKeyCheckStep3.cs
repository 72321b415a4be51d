/*
 * Third link. It reduces seed, then a masked state machine either forwards to LicenseKeyCheckStep4
 * early, XORs seed once, or stops scrambling. A second masked loop then hashes the formatted
 * remainder, measures a string and either forwards or returns.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class LicenseKeyCheckStep3 {
    internal static void Run(ulong seed, string licenseKey, vnhvbw product) {
      var hash = 0;
      seed = seed % (ulong)vnhvdv.yspvfk(447);
      var state = vnhvam.oniyub(90);
      var scrambling = true;
      while (scrambling) {
        state ^= vnhvdv.yspvfk(1101);
        switch (state) {
          case -147:
            state = -2;
            break;
          case -146:
            // Casting the int constant to ulong keeps the comparison unsigned. A negative int
            // would wrap to a value near ulong.MaxValue in the default unchecked context.
            if (seed >= (ulong)vnhvdv.yspvfk(448)) {
              LicenseKeyCheckStep4.Run(seed, licenseKey, product);
              return;
            }
            state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(111);
            break;
          case -145:
            if (seed % (ulong)vnhvdv.yspvfk(449) >= (ulong)vnhvdv.yspvfk(19)) {
              scrambling = false;
              break;
            }
            state = -29;
            break;
          case -144:
            seed = seed ^ (ulong)vnhvdv.yspvfk(450);
            scrambling = false;
            break;
          default:
            state = vnhvam.oniyub(90);
            break;
        }
      }
      var remainder = seed % (ulong)vnhvdv.yspvfk(451);
      // Both the start and the mask come from helper calls, so which case runs first depends on
      // those values. The default case resets step to the start value.
      for (var step = vnhvab.lptpwz(135); ;) {
        step ^= vnhvdv.yspvfk(781);
        switch (step) {
          case -146:
            if ((hash.ToString() + vnhvdu.yspvfh(6213)).ToArray().Count() >= vnhvdv.yspvfk(6)) {
              LicenseKeyCheckStep4.Run(seed, licenseKey, product);
              return;
            }
            step = -5;
            break;
          case -145:
            step = -27;
            break;
          case -144:
            hash = remainder.ToString(vnhvdu.yspvfh(6238)).GetHashCode();
            step = -28;
            break;
          case -143:
            return;
          default:
            step = vnhvab.lptpwz(135);
            break;
        }
      }
    }
  }

}
