/*
 * Reduces the seed and checks it against a threshold. Below it, a two-level dispatch loop formats
 * a remainder, measures that text plus a suffix, and returns either the next guard's verdict or a
 * fixed bool. At or above it, the loop is skipped and LicenseKeyGuardStep2 decides. The six Guard
 * steps chain this way, and the sixth returns vnhuuk.ugcwon's result.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class LicenseKeyGuardStep1 {
    internal static bool Check(ulong seed, string licenseKey, vnhvbw product) {
        var
    text = "";
      seed = seed % (ulong)vnhvdv.yspvfk(477);
    var
    outcome = 0;
    // decimal holds every ulong and int value exactly, so this comparison is exact whatever the
    // sign of the table value.
    if ((decimal)seed < new decimal(vnhvdv.yspvfk(478)))
       outcome = 0; else 
       outcome = 1;
    if (outcome == 0)
        {
        if (seed % (ulong)vnhvdv.yspvfk(479) < (ulong)vnhvdv.yspvfk(31))
            seed = seed ^ (ulong)vnhvdv.yspvfk(480);
        var
    remainder = seed % (ulong)vnhvdv.yspvfk(481);
        var data = vnhvax.pqbjke(138);
        var dispatch = -27;
        // The outer loop has no exit of its own; only the returns inside the inner switch leave
        // it. The final return at the end of Check therefore runs only when outcome is 1.
        while (true) {
          dispatch ^= vnhvdv.yspvfk(1097);
          switch (dispatch) {
            case -143:
              var advance = true;
              switch (data) {
                case -142:
                  data = -31;
                  break;
                case -141:
                  text = remainder.ToString(vnhvdu.yspvfh(6348));
                  data = -25;
                  break;
                case -140:
                  if ((text + vnhvdu.yspvfh(6361)).ToArray().Count() >= vnhvdv.yspvfk(6))
                    return LicenseKeyGuardStep2.Check(seed, licenseKey, product);
                  data = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(117);
                  break;
                case -139:
                  // Comparing a table value with zero gives false if that value is 0 and true
                  // otherwise. It ends the chain without asking later guards.
                  return vnhvdv.yspvfk(0) != 0;
                default:
                  advance = false;
                  break;
              }
              if (advance) {
                data ^= vnhvdv.yspvfk(1101);
                dispatch = vnhvax.pqbjke(138);
              } else
                dispatch = -29;
              break;
            case -142:
              data = vnhvax.pqbjke(138);
              dispatch = -27;
              break;
            case -141:
              dispatch = -30;
              break;
            case -140:
              data ^= vnhvdv.yspvfk(1101);
              dispatch = vnhvax.pqbjke(138);
              break;
            default:
              dispatch = vnhvax.pqbjke(138);
              break;
          }
        }
                }
      return LicenseKeyGuardStep2.Check(seed, licenseKey, product);
      }
  }

}
