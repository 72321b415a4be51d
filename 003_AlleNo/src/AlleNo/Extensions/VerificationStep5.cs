/*
 * A modulus, a limit and a conditional XOR shape the seed. A loop over selector and step then ends
 * by calling VerificationStep6.Verify or by returning whether udrmes.kmpgxu(0) is nonzero.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class VerificationStep5 {
    internal static bool Verify(ulong seed, string key, udrmcw context) {
      string text = null;
      seed %= ((ulong)udrmes.kmpgxu(1036));
      // Converting seed to decimal lets the full ulong range be compared, without overflow,
      // against the int the lookup returns.
      if ((decimal)seed < udrmes.kmpgxu(1037)) {
        if (seed % ((ulong)udrmes.kmpgxu(17)) < ((ulong)udrmes.kmpgxu(546))) {
          seed ^= ((ulong)udrmes.kmpgxu(1038));
        }
        ulong remainder = seed % ((ulong)udrmes.kmpgxu(1039));
        int step = udrmes.kmpgxu(33);
        int selector = udrmes.kmpgxu(45);
        while (true) {
          selector ^= udrmes.kmpgxu(35);
          switch (selector) {
            case 117:
              selector = 1;
              continue;
            case 118:
              step = udrmes.kmpgxu(33);
              selector = udrmes.kmpgxu(45);
              continue;
            case 119:
              switch (step) {
                case 118:
                  if (string.Concat(text, udrmer.kmpgxr(45402)).ToArray().Count() >= udrmes.kmpgxu(6)) {
                    return VerificationStep6.Verify(seed, key, context);
                  }
                  step = udrmes.kmpgxu(45);
                  break;
                case 119:
                  step = 2;
                  break;
                case 120:
                  // This is the only place text gets a value, and the length test in case 118
                  // depends on it.
                  text = remainder.ToString(udrmer.kmpgxr(45384));
                  step = 3;
                  break;
                case 121:
                  return udrmes.kmpgxu(0) != 0;
                default:
                  // An unmatched step sends control back to the outer switch with a new selector,
                  // leaving step unchanged.
                  selector = 2;
                  continue;
              }
              step ^= udrmes.kmpgxu(1024);
              break;
            case 120:
              step ^= udrmes.kmpgxu(1024);
              break;
          }
          selector = udrmes.kmpgxu(6);
        }
      }
      return VerificationStep6.Verify(seed, key, context);
    }
  }
}
