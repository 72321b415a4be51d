/*
 * Applies the same reduce, compare and loop pattern with its own looked-up constants, then
 * continues at VerificationStep4.Verify or returns whether udrmes.kmpgxu(0) is nonzero. Here the
 * starting step comes from udrmcd.eknvkw, and the inner case labels are negative.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class VerificationStep3 {
    internal static bool Verify(ulong seed, string key, udrmcw context) {
      string text = null;
      seed %= ((ulong)udrmes.kmpgxu(1029));
      if ((decimal)seed < udrmes.kmpgxu(517)) {
        if (seed % ((ulong)udrmes.kmpgxu(1030)) < ((ulong)udrmes.kmpgxu(506))) {
          seed ^= ((ulong)udrmes.kmpgxu(1031));
        }
        ulong remainder = seed % ((ulong)udrmes.kmpgxu(1032));
        int step = udrmcd.eknvkw(87);
        int selector = udrmes.kmpgxu(0);
        while (true) {
          selector ^= udrmes.kmpgxu(838);
          switch (selector) {
            // Resets both state values to their starting values, so the loop begins its sequence
            // again.
            case 115:
              step = udrmcd.eknvkw(87);
              selector = udrmes.kmpgxu(0);
              continue;
            case 116:
              switch (step) {
                case -117:
                  if (string.Concat(text, udrmer.kmpgxr(45362)).ToArray().Count() >= udrmes.kmpgxu(6)) {
                    return VerificationStep4.Verify(seed, key, context);
                  }
                  // A count below the required length does not end the method; step is reassigned
                  // and the loop keeps running.
                  step = IronXL.WorksheetsCollection.kfxysz(99);
                  break;
                case -116:
                  step = -8;
                  break;
                case -115:
                  text = remainder.ToString(udrmer.kmpgxr(45344));
                  step = -1;
                  break;
                case -114:
                  return udrmes.kmpgxu(0) != 0;
                default:
                  selector = 5;
                  continue;
              }
              step ^= udrmes.kmpgxu(35);
              break;
            case 117:
              selector = 3;
              continue;
            case 118:
              step ^= udrmes.kmpgxu(35);
              break;
          }
          // Reached only after an outer case breaks; cases that continue bypass this reassignment
          // and go straight to the XOR at the top.
          selector = udrmes.kmpgxu(5);
        }
      }
      return VerificationStep4.Verify(seed, key, context);
    }
  }
}
