/*
 * Reduces the seed, then runs two switch loops. In each pass the next case is picked by XOR-ing a
 * state value with a fixed constant. The method then either hands seed, key and product to
 * LicenseKeyCheckStep2 or just returns. Each Check step has this shape and calls the next, so the
 * reduced and possibly XOR-ed seed is the only value that changes on the way to
 * LicenseKeyVerifier.Verify.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class LicenseKeyCheckStep1 {
    internal static void Run(ulong seed, string licenseKey, vnhvbw product) {
      var hash = 0;
      seed = seed % (ulong)vnhvdv.yspvfk(438);
      var state = vnhvdv.yspvfk(4);
      var scrambling = true;
      while (scrambling) {
        // The XOR runs before matching, so the first case tested is the start value XOR the
        // constant. Any result that matches no case resets state and the loop tries again.
        state ^= vnhvdv.yspvfk(1100);
        switch (state) {
          case 138:
            state = 7;
            break;
          case 139:
            if (seed >= (ulong)vnhvdv.yspvfk(439)) {
              LicenseKeyCheckStep2.Run(seed, licenseKey, product);
              return;
            }
            state = vnhvdv.yspvfk(1);
            break;
          case 140:
            if (seed % (ulong)vnhvdv.yspvfk(440) >= (ulong)vnhvdv.yspvfk(6)) {
              scrambling = false;
              break;
            }
            state = 0;
            break;
          case 141:
            seed = seed ^ (ulong)vnhvdv.yspvfk(441);
            scrambling = false;
            break;
          default:
            state = vnhvdv.yspvfk(4);
            break;
        }
      }
      var remainder = seed % (ulong)vnhvdv.yspvfk(442);
      for (var step = vnhvdv.yspvfk(1035); ;) {
        step ^= vnhvdv.yspvfk(996);
        switch (step) {
          case 139:
            step = vnhvdv.yspvfk(658);
            break;
          case 140:
            if ((hash.ToString() + vnhvdu.yspvfh(6252)).ToArray().Count() >= vnhvdv.yspvfk(6)) {
              LicenseKeyCheckStep2.Run(seed, licenseKey, product);
              return;
            }
            step = 26;
            break;
          case 141:
            hash = remainder.ToString(vnhvdu.yspvfh(6245)).GetHashCode();
            step = 24;
            break;
          case 142:
            return;
          default:
            step = vnhvdv.yspvfk(1035);
            break;
        }
      }
    }
  }

}
