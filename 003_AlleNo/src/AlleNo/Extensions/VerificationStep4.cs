/*
 * Reduces the seed by its looked-up modulus and, if the result is below the looked-up limit, loops
 * until it either forwards to VerificationStep5.Verify or returns whether udrmes.kmpgxu(0) is
 * nonzero. The seed given to the next step is the reduced, possibly XORed value.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class VerificationStep4 {
    internal static bool Verify(ulong seed, string key, udrmcw context) {
      string text = null;
      seed %= ((ulong)udrmes.kmpgxu(1033));
      if ((decimal)seed < udrmes.kmpgxu(886)) {
        if (seed % ((ulong)udrmes.kmpgxu(496)) < ((ulong)udrmes.kmpgxu(1007))) {
          seed ^= ((ulong)udrmes.kmpgxu(1034));
        }
        // remainder is taken after the optional XOR and is read only when case -125 formats it
        // into text.
        ulong remainder = seed % ((ulong)udrmes.kmpgxu(1035));
        int step = udrmcl.ipoiut(120);
        int selector = -4;
        while (true) {
          selector ^= udrmes.kmpgxu(966);
          switch (selector) {
            case -125:
              selector = -7;
              continue;
            case -124:
              step = udrmcl.ipoiut(120);
              selector = -4;
              continue;
            case -123:
              switch (step) {
                case -125:
                  text = remainder.ToString(udrmer.kmpgxr(45337));
                  step = -16;
                  break;
                case -124:
                  step = -15;
                  break;
                case -123:
                  // With text still null this counts the suffix only; once case -125 has run it
                  // counts the formatted remainder plus the suffix.
                  if (string.Concat(text, udrmer.kmpgxr(45341)).ToArray().Count() >= udrmes.kmpgxu(6)) {
                    return VerificationStep5.Verify(seed, key, context);
                  }
                  step = -13;
                  break;
                case -122:
                  return udrmes.kmpgxu(0) != 0;
                default:
                  selector = udrmcd.eknvkw(91);
                  continue;
              }
              // Both outer cases that break share this XOR, which fixes which inner case the next
              // pass reaches.
              step ^= udrmes.kmpgxu(1024);
              break;
            case -122:
              step ^= udrmes.kmpgxu(1024);
              break;
          }
          selector = IronXL.WorksheetsCollection.kfxysz(88);
        }
      }
      return VerificationStep5.Verify(seed, key, context);
    }
  }
}
