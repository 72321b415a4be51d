/*
 * Last guard. Its forwarding branches return vnhuuk.ugcwon's result instead of calling another
 * guard. That call or a fixed table-based bool becomes the value that Validate returns.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class LicenseKeyGuardStep6 {
    internal static bool Check(ulong seed, string licenseKey, vnhvbw product) {
        var
    text = "";
      seed = seed % (ulong)vnhvdv.yspvfk(500);
    var
    outcome = 0;
    // Below this bound the dispatch loop runs; at or above it, seed goes straight to
    // vnhuuk.ugcwon.
    if ((decimal)seed < new decimal(vnhvdv.yspvfk(501)))
       outcome = 0; else 
       outcome = 1;
    if (outcome == 0)
        {
        if (seed % (ulong)vnhvdv.yspvfk(502) < (ulong)vnhvdv.yspvfk(503))
            seed = seed ^ (ulong)vnhvdv.yspvfk(504);
        var
    remainder = seed % (ulong)vnhvdv.yspvfk(505);
        var data = vnhvdv.yspvfk(658);
        var dispatch = 28;
        while (true) {
          dispatch ^= vnhvdv.yspvfk(856);
          switch (dispatch) {
            case 139:
              var advance = true;
              switch (data) {
                case 143:
                  // text starts empty and is filled only here, so the length test counts just the
                  // suffix if it runs first.
                  text = remainder.ToString(vnhvdu.yspvfh(6465));
                  data = 1;
                  break;
                case 144:
                  data = 0;
                  break;
                case 145:
                  // Both forwarding paths pass seed as it stands after the modulo and the optional
                  // XOR; remainder and text are not passed on.
                  if ((text + vnhvdu.yspvfh(6495)).ToArray().Count() >= vnhvdv.yspvfk(6))
                    return vnhuuk.ugcwon(seed, licenseKey, product);
                  data = 2;
                  break;
                case 146:
                  return vnhvdv.yspvfk(0) != 0;
                default:
                  advance = false;
                  break;
              }
              // A matched inner case XORs data and sends dispatch to a new value; a miss sets
              // dispatch to a different helper value.
              if (advance) {
                data ^= vnhvdv.yspvfk(484);
                dispatch = vnhvdv.yspvfk(1035);
              } else
                dispatch = vnhvdv.yspvfk(658);
              break;
            case 140:
              dispatch = 30;
              break;
            case 141:
              data = vnhvdv.yspvfk(658);
              dispatch = 28;
              break;
            case 142:
              data ^= vnhvdv.yspvfk(484);
              dispatch = vnhvdv.yspvfk(1035);
              break;
            default:
              dispatch = vnhvdv.yspvfk(1035);
              break;
          }
        }
                }
      return vnhuuk.ugcwon(seed, licenseKey, product);
      }
  }

}
