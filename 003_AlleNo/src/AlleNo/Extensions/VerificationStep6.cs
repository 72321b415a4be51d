/*
 * Follows the same pattern of modulus, limit, optional XOR and state loop.
 * VerificationStep7.Verify is the next step, and returning whether udrmes.kmpgxu(0) is nonzero is
 * the only other way out of the loop.
 */
using System.Linq;

namespace AlleNo.Extensions {
  internal static class VerificationStep6 {
    internal static bool Verify(ulong seed, string key, udrmcw context) {
      string text = null;
      // Each step takes the seed already reduced by every earlier step, so the moduli apply one
      // after another.
      seed %= ((ulong)udrmes.kmpgxu(1040));
      if ((decimal)seed < udrmes.kmpgxu(15)) {
        if (seed % ((ulong)udrmes.kmpgxu(1041)) < ((ulong)udrmes.kmpgxu(1042))) {
          seed ^= ((ulong)udrmes.kmpgxu(1043));
        }
        ulong remainder = seed % ((ulong)udrmes.kmpgxu(1044));
        int step = udrmes.kmpgxu(18);
        int selector = udrmes.kmpgxu(34);
        while (true) {
          selector ^= udrmes.kmpgxu(1086);
          switch (selector) {
            case 118:
              switch (step) {
                case 125:
                  text = remainder.ToString(udrmer.kmpgxr(45473));
                  step = 11;
                  break;
                case 126:
                  // Passing is measured only by the character count of the formatted remainder
                  // plus a suffix, not by its content.
                  if (string.Concat(text, udrmer.kmpgxr(45467)).ToArray().Count() >= udrmes.kmpgxu(6)) {
                    return VerificationStep7.Verify(seed, key, context);
                  }
                  step = 245;
                  break;
                case 127:
                  step = 10;
                  break;
                case 128:
                  return udrmes.kmpgxu(0) != 0;
                default:
                  selector = 4;
                  continue;
              }
              // Each breaking case assigns step a literal that is then XORed, so the literal by
              // itself is not the next inner case label.
              step ^= udrmes.kmpgxu(1024);
              break;
            case 119:
              step = udrmes.kmpgxu(18);
              selector = udrmes.kmpgxu(34);
              continue;
            case 120:
              selector = 11;
              continue;
            case 121:
              step ^= udrmes.kmpgxu(1024);
              break;
          }
          selector = udrmes.kmpgxu(8);
        }
      }
      return VerificationStep7.Verify(seed, key, context);
    }
  }
}
