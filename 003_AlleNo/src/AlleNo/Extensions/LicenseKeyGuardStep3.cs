/*
 * Third guard, built like the first two. It reduces seed, then either skips to
 * LicenseKeyGuardStep4 or runs the masked dispatch loop. That loop ends in LicenseKeyGuardStep4's
 * verdict or in a fixed bool from the value table.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class LicenseKeyGuardStep3 {
    internal static bool Check(ulong seed, string licenseKey, vnhvbw product) {
        var
    text = "";
      seed = seed % (ulong)vnhvdv.yspvfk(487);
    var
    outcome = 0;
    // outcome is a two-way flag: 0 takes the loop path, and 1 goes straight to the next guard with
    // the reduced seed.
    if ((decimal)seed < new decimal(vnhvdv.yspvfk(488)))
       outcome = 0; else 
       outcome = 1;
    if (outcome == 0)
        {
        if (seed % (ulong)vnhvdv.yspvfk(11) < (ulong)vnhvdv.yspvfk(489))
            seed = seed ^ (ulong)vnhvdv.yspvfk(490);
        var
    remainder = seed % (ulong)vnhvdv.yspvfk(491);
        var data = vnhvax.pqbjke(142);
        var dispatch = -1;
        while (true) {
          dispatch ^= vnhvdv.yspvfk(781);
          switch (dispatch) {
            case -142:
              data = vnhvax.pqbjke(142);
              dispatch = -1;
              break;
            case -141:
              dispatch = -7;
              break;
            case -140:
              var advance = true;
              switch (data) {
                case -142:
                  // remainder is formatted once, and text keeps that string for the length test in
                  // a later case. If the test case comes first, text is still empty.
                  text = remainder.ToString(vnhvdu.yspvfh(6431));
                  data = -25;
                  break;
                case -141:
                  data = -32;
                  break;
                case -140:
                  if ((text + vnhvdu.yspvfh(6429)).ToArray().Count() >= vnhvdv.yspvfk(6))
                    return LicenseKeyGuardStep4.Check(seed, licenseKey, product);
                  data = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(117);
                  break;
                case -139:
                  return vnhvdv.yspvfk(0) != 0;
                default:
                  advance = false;
                  break;
              }
              if (advance) {
                data ^= vnhvdv.yspvfk(1101);
                // Setting dispatch to the helper's value makes the next XOR land on the outer case
                // chosen by that value and the mask.
                dispatch = vnhvab.lptpwz(124);
              } else
                dispatch = -8;
              break;
            case -139:
              data ^= vnhvdv.yspvfk(1101);
              dispatch = vnhvab.lptpwz(124);
              break;
            default:
              dispatch = vnhvab.lptpwz(124);
              break;
          }
        }
                }
      // Also reached only when outcome is 1, because the loop above leaves only by returning.
      return LicenseKeyGuardStep4.Check(seed, licenseKey, product);
      }
  }

}
