/*
 * Applies its own looked-up modulus and limit to the seed received from the previous step. When
 * the loop runs, it is left only by forwarding to VerificationStep3.Verify or by returning whether
 * udrmes.kmpgxu(0) is nonzero.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class VerificationStep2 {
    internal static bool Verify(ulong seed, string key, udrmcw context) {
      string text = null;
      seed %= ((ulong)udrmes.kmpgxu(1023));
      if ((decimal)seed < udrmes.kmpgxu(1024)) {
        // The XOR runs only for seeds whose remainder by one looked-up value is below another, and
        // it changes both the seed passed on and the remainder computed next.
        if (seed % ((ulong)udrmes.kmpgxu(1025)) < ((ulong)udrmes.kmpgxu(1026))) {
          seed ^= ((ulong)udrmes.kmpgxu(1027));
        }
        ulong remainder = seed % ((ulong)udrmes.kmpgxu(1028));
        int step = udrmes.kmpgxu(5);
        int selector = udrmes.kmpgxu(8);
        while (true) {
          selector ^= udrmes.kmpgxu(966);
          switch (selector) {
            case 124:
              selector = 6;
              continue;
            case 125:
              switch (step) {
                case 121:
                  if (string.Concat(text, udrmer.kmpgxr(45279)).ToArray().Count() >= udrmes.kmpgxu(6)) {
                    return VerificationStep3.Verify(seed, key, context);
                  }
                  step = 5;
                  break;
                case 122:
                  step = udrmes.kmpgxu(6);
                  break;
                case 123:
                  text = remainder.ToString(udrmer.kmpgxr(45260));
                  step = 0;
                  break;
                case 124:
                  return udrmes.kmpgxu(0) != 0;
                default:
                  selector = 4;
                  continue;
              }
              // Inner cases that end in break reach this XOR, which turns the assigned value into
              // the next step; the default case instead sets selector and continues, skipping it.
              step ^= udrmes.kmpgxu(1091);
              break;
            case 126:
              step = udrmes.kmpgxu(5);
              selector = udrmes.kmpgxu(8);
              continue;
            case 127:
              step ^= udrmes.kmpgxu(1091);
              break;
          }
          selector = udrmes.kmpgxu(44);
        }
      }
      return VerificationStep3.Verify(seed, key, context);
    }
  }
}
