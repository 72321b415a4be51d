/*
 * Seventh link, with the same pattern, forwarding seed, key and product to LicenseKeyCheckStep8 on
 * either path.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class LicenseKeyCheckStep7 {
    internal static void Run(ulong seed, string licenseKey, vnhvbw product) {
      var hash = 0;
      // Each step reduces seed by a new divisor, so seed shrinks or stays the same across links
      // unless a later XOR raises it. For example, 1000 % 300 gives 100.
      seed = seed % (ulong)vnhvdv.yspvfk(467);
      var state = vnhvam.oniyub(96);
      var scrambling = true;
      while (scrambling) {
        state ^= vnhvdv.yspvfk(996);
        switch (state) {
          case -147:
            if (seed >= (ulong)vnhvdv.yspvfk(468)) {
              LicenseKeyCheckStep8.Run(seed, licenseKey, product);
              return;
            }
            state = -6;
            break;
          case -146:
            // This test has two parts: the remainder of seed by one constant is compared with
            // another. Only a large enough remainder ends scrambling here without the XOR.
            if (seed % (ulong)vnhvdv.yspvfk(469) >= (ulong)vnhvdv.yspvfk(6)) {
              scrambling = false;
              break;
            }
            state = -28;
            break;
          case -145:
            state = -5;
            break;
          case -144:
            seed = seed ^ (ulong)vnhvdv.yspvfk(470);
            scrambling = false;
            break;
          default:
            state = vnhvam.oniyub(96);
            break;
        }
      }
      var remainder = seed % (ulong)vnhvdv.yspvfk(391);
      for (var step = vnhvdv.yspvfk(1); ;) {
        step ^= vnhvdv.yspvfk(101);
        switch (step) {
          case 141:
            // The suffix from the string table is added before counting, so the threshold applies
            // to the hash digits plus that suffix.
            if ((hash.ToString() + vnhvdu.yspvfh(6301)).ToArray().Count() >= vnhvdv.yspvfk(6)) {
              LicenseKeyCheckStep8.Run(seed, licenseKey, product);
              return;
            }
            step = 30;
            break;
          case 142:
            step = vnhvdv.yspvfk(0);
            break;
          case 143:
            hash = remainder.ToString(vnhvdu.yspvfh(6294)).GetHashCode();
            step = 3;
            break;
          case 144:
            return;
          default:
            step = vnhvdv.yspvfk(1);
            break;
        }
      }
    }
  }

}
