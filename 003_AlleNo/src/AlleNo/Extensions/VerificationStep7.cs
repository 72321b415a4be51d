/*
 * Narrows the seed with its own looked-up modulus and limit, then either skips straight to
 * VerificationStep8.Verify or runs the selector and step loop. That loop leaves only by forwarding
 * there or by returning whether udrmes.kmpgxu(0) is nonzero.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class VerificationStep7 {
    internal static bool Verify(ulong seed, string key, udrmcw context) {
      string text = null;
      seed %= ((ulong)udrmes.kmpgxu(1045));
      if ((decimal)seed < udrmes.kmpgxu(502)) {
        if (seed % ((ulong)udrmes.kmpgxu(1046)) < ((ulong)udrmes.kmpgxu(1025))) {
          seed ^= ((ulong)udrmes.kmpgxu(1047));
        }
        ulong remainder = seed % ((ulong)udrmes.kmpgxu(1048));
        int step = udrmcd.eknvkw(87);
        int selector = 7;
        while (true) {
          selector ^= udrmes.kmpgxu(1091);
          switch (selector) {
            case 123:
              selector = 2;
              continue;
            case 124:
              // Restores the starting values set at the method's top, after which the loop repeats
              // from its first state.
              step = udrmcd.eknvkw(87);
              selector = 7;
              continue;
            case 125:
              switch (step) {
                case -115:
                  text = remainder.ToString(udrmer.kmpgxr(45449));
                  step = -6;
                  break;
                case -114:
                  if (string.Concat(text, udrmer.kmpgxr(45453)).ToArray().Count() >= udrmes.kmpgxu(6)) {
                    return VerificationStep8.Verify(seed, key, context);
                  }
                  step = -28;
                  break;
                case -113:
                  step = -5;
                  break;
                case -112:
                  // Returns the nonzero test of udrmes.kmpgxu(0) without calling any later step.
                  return udrmes.kmpgxu(0) != 0;
                default:
                  selector = 5;
                  continue;
              }
              step ^= udrmes.kmpgxu(35);
              break;
            case 126:
              step ^= udrmes.kmpgxu(35);
              break;
          }
          // Every outer case that breaks lands here, which sets up the selector that is XORed on
          // the next pass.
          selector = udrmes.kmpgxu(7);
        }
      }
      return VerificationStep8.Verify(seed, key, context);
    }
  }
}
