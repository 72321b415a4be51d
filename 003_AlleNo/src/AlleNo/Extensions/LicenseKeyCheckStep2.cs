/*
 * Second link of the Check chain, with the same two-loop pattern as the first but its own moduli,
 * XOR masks and start values. It ends either in a call to LicenseKeyCheckStep3 or in a plain
 * return.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class LicenseKeyCheckStep2 {
    internal static void Run(ulong seed, string licenseKey, vnhvbw product) {
      var hash = 0;
      seed = seed % (ulong)vnhvdv.yspvfk(443);
      var state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(109);
      var scrambling = true;
      while (scrambling) {
        state ^= vnhvdv.yspvfk(856);
        switch (state) {
          case -138:
            if (seed >= (ulong)vnhvdv.yspvfk(444)) {
              LicenseKeyCheckStep3.Run(seed, licenseKey, product);
              return;
            }
            state = -27;
            break;
          case -137:
            if (seed % (ulong)vnhvdv.yspvfk(445) >= (ulong)vnhvdv.yspvfk(17)) {
              // Setting the flag and then breaking leaves only the switch. The while test then
              // sees false, the loop ends, and seed is left as it is.
              scrambling = false;
              break;
            }
            state = -21;
            break;
          case -136:
            state = vnhvcg.fyvcdi(145);
            break;
          case -135:
            seed = seed ^ (ulong)vnhvdv.yspvfk(446);
            scrambling = false;
            break;
          default:
            state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(109);
            break;
        }
      }
      var remainder = seed % (ulong)vnhvdv.yspvfk(174);
      for (var step = vnhvdv.yspvfk(0); ;) {
        step ^= vnhvdv.yspvfk(1100);
        switch (step) {
          case 140:
            step = vnhvdv.yspvfk(1);
            break;
          case 141:
            // string.GetHashCode is randomized per process on .NET Core, so the same remainder can
            // give a different hash, and different length of text below, from one run to the next.
            hash = remainder.ToString(vnhvdu.yspvfh(6265)).GetHashCode();
            step = 3;
            break;
          case 142:
            // Count() is the number of characters in the joined string. If hash is still 0 it adds
            // "0", one character, before the suffix; -5 would add two.
            if ((hash.ToString() + vnhvdu.yspvfh(6263)).ToArray().Count() >= vnhvdv.yspvfk(6)) {
              LicenseKeyCheckStep3.Run(seed, licenseKey, product);
              return;
            }
            step = 2;
            break;
          case 143:
            return;
          default:
            step = vnhvdv.yspvfk(0);
            break;
        }
      }
    }
  }

}
