/*
 * Fourth guard, with the same reduce, threshold, optional XOR, remainder and dispatch steps. It
 * forwards to LicenseKeyGuardStep5, or returns a fixed verdict from inside the loop.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class LicenseKeyGuardStep4 {
    internal static bool Check(ulong seed, string licenseKey, vnhvbw product) {
        var
    text = "";
      seed = seed % (ulong)vnhvdv.yspvfk(492);
    var
    outcome = 0;
    if ((decimal)seed < new decimal(vnhvdv.yspvfk(39)))
       outcome = 0; else 
       outcome = 1;
    if (outcome == 0)
        {
        // This XOR test works like the earlier guards but with other table values. For example,
        // with a remainder of 3 and a limit of 5 the XOR runs; with 7 it does not.
        if (seed % (ulong)vnhvdv.yspvfk(343) < (ulong)vnhvdv.yspvfk(493))
            seed = seed ^ (ulong)vnhvdv.yspvfk(494);
        var
    remainder = seed % (ulong)vnhvdv.yspvfk(495);
        var data = vnhvdv.yspvfk(0);
        var dispatch = -5;
        while (true) {
          dispatch ^= vnhvdv.yspvfk(781);
          switch (dispatch) {
            case -146:
              data = vnhvdv.yspvfk(0);
              dispatch = -5;
              break;
            case -145:
              dispatch = -27;
              break;
            case -144:
              var advance = true;
              switch (data) {
                case 146:
                  // In this guard the length test sits on the first inner label, so whether text
                  // is filled by then depends on the order the XORs produce.
                  if ((text + vnhvdu.yspvfh(6506)).ToArray().Count() >= vnhvdv.yspvfk(6))
                    return LicenseKeyGuardStep5.Check(seed, licenseKey, product);
                  data = 6;
                  break;
                case 147:
                  text = remainder.ToString(vnhvdu.yspvfh(6519));
                  data = 1;
                  break;
                case 148:
                  data = 7;
                  break;
                case 149:
                  // This exit returns without asking later guards, so the chain stops here for
                  // this call.
                  return vnhvdv.yspvfk(0) != 0;
                default:
                  advance = false;
                  break;
              }
              if (advance) {
                data ^= vnhvdv.yspvfk(1101);
                dispatch = vnhvab.lptpwz(135);
              } else
                dispatch = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(109);
              break;
            case -143:
              data ^= vnhvdv.yspvfk(1101);
              dispatch = vnhvab.lptpwz(135);
              break;
            default:
              dispatch = vnhvab.lptpwz(135);
              break;
          }
        }
                }
      return LicenseKeyGuardStep5.Check(seed, licenseKey, product);
      }
  }

}
