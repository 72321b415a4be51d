/*
 * Fourth link, with the same flow as the earlier Check steps. Its exits lead either to
 * LicenseKeyCheckStep5 or back to the caller, and since Run returns void it reports no result.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class LicenseKeyCheckStep4 {
    internal static void Run(ulong seed, string licenseKey, vnhvbw product) {
      var hash = 0;
      seed = seed % (ulong)vnhvdv.yspvfk(452);
      var state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(115);
      var scrambling = true;
      while (scrambling) {
        state ^= vnhvdv.yspvfk(96);
        switch (state) {
          case -148:
            if (seed >= (ulong)vnhvdv.yspvfk(453)) {
              LicenseKeyCheckStep5.Run(seed, licenseKey, product);
              return;
            }
            state = vnhvax.pqbjke(142);
            break;
          case -147:
            state = -30;
            break;
          case -146:
            if (seed % (ulong)vnhvdv.yspvfk(454) >= (ulong)vnhvdv.yspvfk(7)) {
              scrambling = false;
              break;
            }
            state = -32;
            break;
          case -145:
            // This XOR runs after the opening modulo, so seed can exceed the bound set at the
            // start of Run. The next reduction works on remainder, not seed, and seed is passed on
            // unchanged.
            seed = seed ^ (ulong)vnhvdv.yspvfk(455);
            scrambling = false;
            break;
          default:
            state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(115);
            break;
        }
      }
      var remainder = seed % (ulong)vnhvdv.yspvfk(456);
      // The for header only sets step; it has no condition and no iterator, so every exit is one
      // of the returns inside.
      for (var step = vnhvam.oniyub(98); ;) {
        step ^= vnhvdv.yspvfk(1098);
        switch (step) {
          case -138:
            step = -3;
            break;
          case -137:
            if ((hash.ToString() + vnhvdu.yspvfh(6227)).ToArray().Count() >= vnhvdv.yspvfk(6)) {
              LicenseKeyCheckStep5.Run(seed, licenseKey, product);
              return;
            }
            step = -14;
            break;
          case -136:
            hash = remainder.ToString(vnhvdu.yspvfh(6316)).GetHashCode();
            step = -4;
            break;
          case -135:
            return;
          default:
            step = vnhvam.oniyub(98);
            break;
        }
      }
    }
  }

}
