/*
 * Reduces the seed by a looked-up modulus and, only when the result is below a looked-up limit,
 * runs a loop driven by two integers, selector and step. Every way out either passes the reduced
 * seed, the key and the context to VerificationStep2.Verify or returns whether udrmes.kmpgxu(0) is
 * nonzero.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class VerificationStep1 {
    internal static bool Verify(ulong seed, string key, udrmcw context) {
      string text = null;
      seed %= ((ulong)udrmes.kmpgxu(1018));
      // A seed at or above the limit skips the loop and goes straight to the call at the end.
      if ((decimal)seed < udrmes.kmpgxu(55)) {
        if (seed % ((ulong)udrmes.kmpgxu(1019)) < ((ulong)udrmes.kmpgxu(1020))) {
          seed ^= ((ulong)udrmes.kmpgxu(1021));
        }
        ulong remainder = seed % ((ulong)udrmes.kmpgxu(1022));
        int step = udrmes.kmpgxu(38);
        int selector = udrmes.kmpgxu(5);
        // Only a return leaves this loop, because break merely ends a switch. Each pass XORs
        // selector before choosing a case.
        while (true) {
          selector ^= udrmes.kmpgxu(1015);
          switch (selector) {
            case 118:
              switch (step) {
                case 124:
                  // string.Concat treats a null text as empty, so before case 125 sets text the
                  // count is the suffix length alone.
                  if (string.Concat(text, udrmer.kmpgxr(45207)).ToArray().Count() >= udrmes.kmpgxu(6)) {
                    return VerificationStep2.Verify(seed, key, context);
                  }
                  step = udrmes.kmpgxu(37);
                  break;
                case 125:
                  text = remainder.ToString(udrmer.kmpgxr(45188));
                  step = 8;
                  break;
                case 126:
                  step = 10;
                  break;
                case 127:
                  return udrmes.kmpgxu(0) != 0;
                default:
                  selector = 3;
                  continue;
              }
              step ^= udrmes.kmpgxu(35);
              break;
            case 119:
              selector = 12;
              continue;
            case 120:
              step = udrmes.kmpgxu(38);
              selector = udrmes.kmpgxu(5);
              continue;
            case 121:
              step ^= udrmes.kmpgxu(35);
              break;
          }
          selector = udrmes.kmpgxu(33);
        }
      }
      return VerificationStep2.Verify(seed, key, context);
    }
  }
}
