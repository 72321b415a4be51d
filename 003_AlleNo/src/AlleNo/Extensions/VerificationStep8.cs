/*
 * Reduces the seed, optionally XORs it and runs the selector and step loop. The loop ends by
 * passing the seed, key and context to VerificationStep9.Verify or by returning whether
 * udrmes.kmpgxu(0) is nonzero.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class VerificationStep8 {
    internal static bool Verify(ulong seed, string key, udrmcw context) {
      string text = null;
      seed %= ((ulong)udrmes.kmpgxu(1049));
      // Seeds at or above this limit bypass the loop, so VerificationStep9 is reached without the
      // length test.
      if ((decimal)seed < udrmes.kmpgxu(1050)) {
        if (seed % ((ulong)udrmes.kmpgxu(758)) < ((ulong)udrmes.kmpgxu(1051))) {
          seed ^= ((ulong)udrmes.kmpgxu(1052));
        }
        ulong remainder = seed % ((ulong)udrmes.kmpgxu(1053));
        int step = udrmes.kmpgxu(46);
        int selector = -4;
        while (true) {
          selector ^= udrmes.kmpgxu(838);
          switch (selector) {
            case -121:
              step = udrmes.kmpgxu(46);
              selector = -4;
              continue;
            case -120:
              selector = udrmcd.eknvkw(91);
              continue;
            case -119:
              switch (step) {
                case 121:
                  text = remainder.ToString(udrmer.kmpgxr(45508));
                  step = 12;
                  break;
                case 122:
                  step = udrmes.kmpgxu(33);
                  break;
                case 123:
                  // Before case 121 formats the remainder, text is null and only the suffix length
                  // is compared.
                  if (string.Concat(text, udrmer.kmpgxr(45514)).ToArray().Count() >= udrmes.kmpgxu(6)) {
                    return VerificationStep9.Verify(seed, key, context);
                  }
                  step = 11;
                  break;
                case 124:
                  return udrmes.kmpgxu(0) != 0;
                default:
                  // An unrecognized step makes the next pass pick an outer case from this selector
                  // rather than from the one set at the bottom.
                  selector = -15;
                  continue;
              }
              step ^= udrmes.kmpgxu(1090);
              break;
            case -118:
              step ^= udrmes.kmpgxu(1090);
              break;
          }
          selector = IronXL.WorksheetsCollection.kfxysz(88);
        }
      }
      return VerificationStep9.Verify(seed, key, context);
    }
  }
}
