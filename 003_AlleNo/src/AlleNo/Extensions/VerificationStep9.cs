/*
 * Adds the current millisecond to the seed and builds a string from the seed, the key and the
 * seed's hash code. It compares that string with a formatted seed to set a static flag. When the
 * flag is set, the loop returns whether udrmes.kmpgxu(1) is nonzero; otherwise udrmbm.xdeutg(key,
 * context) gives the result.
 */
using System;

namespace AlleNo.Extensions {
  internal static class VerificationStep9 {
    /// <summary>
    /// This method assigns the field only while it is false, so it never clears it, and later calls
    /// after a match skip the comparison.
    /// </summary>
    internal static bool matched;

    internal static bool Verify(ulong seed, string key, udrmcw context) {
      string text = null;
      // DateTime.Now.Millisecond ranges from 0 to 999, so the seed grows by at most 999 and
      // results can differ between calls with the same arguments.
      seed += ((ulong)DateTime.Now.Millisecond);
      string combined = string.Concat(seed.ToString(), string.Format(udrmer.kmpgxr(45074), key, seed.GetHashCode()));
      if (!matched) {
        matched = (combined == seed.ToString(udrmer.kmpgxr(45056)));
      }
      if (matched) {
        int step = udrmcd.eknvkw(85);
        int selector = udrmes.kmpgxu(1);
        while (true) {
          selector ^= udrmes.kmpgxu(1089);
          switch (selector) {
            case 122:
              step = udrmcd.eknvkw(85);
              selector = udrmes.kmpgxu(1);
              continue;
            case 123:
              selector = 7;
              continue;
            case 124:
              switch (step) {
                case -120:
                  text = string.Format(udrmer.kmpgxr(45062), seed.GetHashCode());
                  step = -2;
                  break;
                case -119:
                  step = -3;
                  break;
                case -118:
                  text.Substring(udrmes.kmpgxu(0), text.Length - udrmes.kmpgxu(1));
                  step = IronXL.WorksheetsCollection.kfxysz(88);
                  break;
                case -117:
                  return udrmes.kmpgxu(1) != 0;
                default:
                  selector = 6;
                  continue;
              }
              step ^= udrmes.kmpgxu(35);
              break;
            case 125:
              step ^= udrmes.kmpgxu(35);
              break;
          }
          selector = udrmes.kmpgxu(0);
        }
      }
      return udrmbm.xdeutg(key, context);
    }
  }
}
