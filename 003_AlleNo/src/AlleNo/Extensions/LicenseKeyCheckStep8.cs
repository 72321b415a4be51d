/*
 * Last link of the Check chain. After the usual reduce and scramble steps, both forwarding
 * branches call LicenseKeyVerifier.Verify instead of another Check step. They pass seed as it
 * stands at that point.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class LicenseKeyCheckStep8 {
    internal static void Run(ulong seed, string licenseKey, vnhvbw product) {
      var hash = 0;
      seed = seed % (ulong)vnhvdv.yspvfk(471);
      var state = vnhvax.pqbjke(138);
      var scrambling = true;
      while (scrambling) {
        state ^= vnhvdv.yspvfk(484);
        switch (state) {
          case -144:
            if (seed >= (ulong)vnhvdv.yspvfk(472)) {
              // Verify adds the current millisecond to seed, so the value passed here is not the
              // final seed it works with.
              LicenseKeyVerifier.Verify(seed, licenseKey, product);
              return;
            }
            state = -31;
            break;
          case -143:
            if (seed % (ulong)vnhvdv.yspvfk(473) >= (ulong)vnhvdv.yspvfk(19)) {
              scrambling = false;
              break;
            }
            state = -29;
            break;
          case -142:
            state = vnhvax.pqbjke(144);
            break;
          case -141:
            seed = seed ^ (ulong)vnhvdv.yspvfk(474);
            scrambling = false;
            break;
          default:
            state = vnhvax.pqbjke(138);
            break;
        }
      }
      var remainder = seed % (ulong)vnhvdv.yspvfk(475);
      // Both loops here go back to their own start value when no case matches. A pass that misses
      // every label just restarts the sequence.
      for (var step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(110); ;) {
        step ^= vnhvdv.yspvfk(101);
        switch (step) {
          case -138:
            if ((hash.ToString() + vnhvdu.yspvfh(6378)).ToArray().Count() >= vnhvdv.yspvfk(6)) {
              LicenseKeyVerifier.Verify(seed, licenseKey, product);
              return;
            }
            step = vnhvam.oniyub(108);
            break;
          case -137:
            step = -7;
            break;
          case -136:
            hash = remainder.ToString(vnhvdu.yspvfh(6372)).GetHashCode();
            step = -8;
            break;
          case -135:
            // Returning here ends the chain without calling Verify.
            return;
          default:
            step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(110);
            break;
        }
      }
    }
  }

}
