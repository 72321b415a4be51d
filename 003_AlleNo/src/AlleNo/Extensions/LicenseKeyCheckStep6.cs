/*
 * Sixth link, with the same reduce, scramble, hash and measure steps. Both forwarding paths lead
 * to LicenseKeyCheckStep7.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class LicenseKeyCheckStep6 {
    internal static void Run(ulong seed, string licenseKey, vnhvbw product) {
      var hash = 0;
      seed = seed % (ulong)vnhvdv.yspvfk(462);
      var state = vnhvdv.yspvfk(658);
      var scrambling = true;
      while (scrambling) {
        state ^= vnhvdv.yspvfk(1099);
        switch (state) {
          case 147:
            // This early branch forwards before any XOR of seed and before remainder is computed.
            // Step7 then gets seed reduced only by this method's first modulo.
            if (seed >= (ulong)vnhvdv.yspvfk(463)) {
              LicenseKeyCheckStep7.Run(seed, licenseKey, product);
              return;
            }
            state = vnhvdv.yspvfk(1035);
            break;
          case 148:
            state = 24;
            break;
          case 149:
            if (seed % (ulong)vnhvdv.yspvfk(464) >= (ulong)vnhvdv.yspvfk(7)) {
              scrambling = false;
              break;
            }
            state = 26;
            break;
          case 150:
            seed = seed ^ (ulong)vnhvdv.yspvfk(465);
            scrambling = false;
            break;
          default:
            state = vnhvdv.yspvfk(658);
            break;
        }
      }
      var remainder = seed % (ulong)vnhvdv.yspvfk(466);
      // This loop's case labels are all negative, so the start value XOR the mask must come out
      // negative for any case other than default to match.
      for (var step = vnhvam.oniyub(96); ;) {
        step ^= vnhvdv.yspvfk(781);
        switch (step) {
          case -141:
            // Only the text made by ToString with the format string reaches GetHashCode; the
            // remainder itself is not used again after this.
            hash = remainder.ToString(vnhvdu.yspvfh(6287)).GetHashCode();
            step = -1;
            break;
          case -140:
            step = vnhvab.lptpwz(124);
            break;
          case -139:
            if ((hash.ToString() + vnhvdu.yspvfh(6285)).ToArray().Count() >= vnhvdv.yspvfk(6)) {
              LicenseKeyCheckStep7.Run(seed, licenseKey, product);
              return;
            }
            step = -4;
            break;
          case -138:
            return;
          default:
            step = vnhvam.oniyub(96);
            break;
        }
      }
    }
  }

}
