/*
 * Fifth link, forwarding to LicenseKeyCheckStep6. As in each Check step, a return follows each
 * forwarding call straight away, so nothing after the call runs in this method.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class LicenseKeyCheckStep5 {
    internal static void Run(ulong seed, string licenseKey, vnhvbw product) {
      var hash = 0;
      seed = seed % (ulong)vnhvdv.yspvfk(457);
      var state = vnhvdv.yspvfk(501);
      var scrambling = true;
      while (scrambling) {
        state ^= vnhvdv.yspvfk(1100);
        switch (state) {
          case 148:
            if (seed % (ulong)vnhvdv.yspvfk(459) >= (ulong)vnhvdv.yspvfk(53)) {
              scrambling = false;
              break;
            }
            // This reset takes its next state from a helper call rather than a literal. The next
            // pass therefore depends on that value XOR the mask.
            state = vnhvdv.yspvfk(69);
            break;
          case 149:
            state = 24;
            break;
          case 150:
            if (seed >= (ulong)vnhvdv.yspvfk(458)) {
              LicenseKeyCheckStep6.Run(seed, licenseKey, product);
              return;
            }
            state = 25;
            break;
          case 151:
            seed = seed ^ (ulong)vnhvdv.yspvfk(460);
            scrambling = false;
            break;
          default:
            state = vnhvdv.yspvfk(501);
            break;
        }
      }
      var remainder = seed % (ulong)vnhvdv.yspvfk(461);
      for (var step = vnhvdv.yspvfk(7); ;) {
        step ^= vnhvdv.yspvfk(1098);
        switch (step) {
          case 141:
            step = 6;
            break;
          case 142:
            // hash is set only in the case that formats the remainder. If this test is reached
            // first, it measures the text of 0.
            if ((hash.ToString() + vnhvdu.yspvfh(6305)).ToArray().Count() >= vnhvdv.yspvfk(6)) {
              LicenseKeyCheckStep6.Run(seed, licenseKey, product);
              return;
            }
            step = vnhvdv.yspvfk(501);
            break;
          case 143:
            hash = remainder.ToString(vnhvdu.yspvfh(6330)).GetHashCode();
            step = 5;
            break;
          case 144:
            return;
          default:
            step = vnhvdv.yspvfk(7);
            break;
        }
      }
    }
  }

}
