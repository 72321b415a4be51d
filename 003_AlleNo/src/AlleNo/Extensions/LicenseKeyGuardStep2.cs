/*
 * Second guard. It reduces seed, and below a threshold enters the outer dispatch loop. One outer
 * case drives an inner switch on data, while the others reset data, XOR it, or just move dispatch
 * on. The verdict comes from LicenseKeyGuardStep3 or from a fixed return.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class LicenseKeyGuardStep2 {
    internal static bool Check(ulong seed, string licenseKey, vnhvbw product) {
        var
    text = "";
      seed = seed % (ulong)vnhvdv.yspvfk(482);
    var
    outcome = 0;
    if ((decimal)seed < new decimal(vnhvdv.yspvfk(57)))
       outcome = 0; else 
       outcome = 1;
    if (outcome == 0)
        {
        if (seed % (ulong)vnhvdv.yspvfk(483) < (ulong)vnhvdv.yspvfk(484))
            seed = seed ^ (ulong)vnhvdv.yspvfk(485);
        var
    remainder = seed % (ulong)vnhvdv.yspvfk(486);
        var data = vnhvdv.yspvfk(489);
        var dispatch = vnhvam.oniyub(96);
        while (true) {
          dispatch ^= vnhvdv.yspvfk(1099);
          switch (dispatch) {
            case -142:
              data = vnhvdv.yspvfk(489);
              dispatch = vnhvam.oniyub(96);
              break;
            case -141:
              dispatch = -1;
              break;
            case -140:
              // advance records whether data matched an inner case. A match XORs data with a mask
              // for the next round; a miss moves dispatch to another value instead.
              var advance = true;
              switch (data) {
                case 141:
                  text = remainder.ToString(vnhvdu.yspvfh(6454));
                  data = 28;
                  break;
                case 142:
                  data = vnhvdv.yspvfk(483);
                  break;
                case 143:
                  if ((text + vnhvdu.yspvfh(6450)).ToArray().Count() >= vnhvdv.yspvfk(6))
                    return LicenseKeyGuardStep3.Check(seed, licenseKey, product);
                  data = 3;
                  break;
                case 144:
                  return vnhvdv.yspvfk(0) != 0;
                default:
                  advance = false;
                  break;
              }
              if (advance) {
                data ^= vnhvdv.yspvfk(1101);
                dispatch = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(106);
              } else
                dispatch = -2;
              break;
            case -139:
              data ^= vnhvdv.yspvfk(1101);
              dispatch = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(106);
              break;
            default:
              dispatch = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(106);
              break;
          }
        }
                        }
      // Reached only when outcome is 1. seed then goes to the next guard reduced but never XOR-ed.
      return LicenseKeyGuardStep3.Check(seed, licenseKey, product);
        }
  }

}
