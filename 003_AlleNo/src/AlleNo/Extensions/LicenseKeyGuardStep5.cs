/*
 * Fifth guard. It reduces seed and compares it with a threshold; below it, a dispatch loop formats
 * a remainder and tests the string length. The outcome is LicenseKeyGuardStep6's verdict or a
 * fixed bool. At or above the threshold, seed goes straight on.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class LicenseKeyGuardStep5 {
    internal static bool Check(ulong seed, string licenseKey, vnhvbw product) {
        var
    text = "";
      seed = seed % (ulong)vnhvdv.yspvfk(496);
    var
    outcome = 0;
    if ((decimal)seed < new decimal(vnhvdv.yspvfk(63)))
       outcome = 0; else 
       outcome = 1;
    if (outcome == 0)
        {
        // Only seeds whose remainder is under the limit are XOR-ed, so two seeds close together
        // can leave this step far apart.
        if (seed % (ulong)vnhvdv.yspvfk(497) < (ulong)vnhvdv.yspvfk(409))
            seed = seed ^ (ulong)vnhvdv.yspvfk(498);
        var
    remainder = seed % (ulong)vnhvdv.yspvfk(499);
        var data = vnhvdv.yspvfk(658);
        var dispatch = -5;
        while (true) {
          dispatch ^= vnhvdv.yspvfk(1099);
          switch (dispatch) {
            case -140:
              var advance = true;
              switch (data) {
                case 142:
                  data = 30;
                  break;
                case 143:
                  text = remainder.ToString(vnhvdu.yspvfh(6517));
                  data = 0;
                  break;
                case 144:
                  // The text plus suffix must reach the length from the table to go on to
                  // LicenseKeyGuardStep6. A shorter string changes data, and the loop goes on.
                  if ((text + vnhvdu.yspvfh(6515)).ToArray().Count() >= vnhvdv.yspvfk(6))
                    return LicenseKeyGuardStep6.Check(seed, licenseKey, product);
                  data = 1;
                  break;
                case 145:
                  return vnhvdv.yspvfk(0) != 0;
                default:
                  advance = false;
                  break;
              }
              if (advance) {
                // This guard masks data with a different table value from the first four guards,
                // so the same labels stand for different inner states.
                data ^= vnhvdv.yspvfk(484);
                dispatch = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(106);
              } else
                dispatch = vnhvab.lptpwz(135);
              break;
            case -139:
              dispatch = -7;
              break;
            case -138:
              data = vnhvdv.yspvfk(658);
              dispatch = -5;
              break;
            case -137:
              data ^= vnhvdv.yspvfk(484);
              dispatch = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(106);
              break;
            default:
              dispatch = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(106);
              break;
          }
        }
                }
      // The fall-through path returns the next guard's verdict without running the loop or the
      // XOR.
      return LicenseKeyGuardStep6.Check(seed, licenseKey, product);
      }
  }

}
