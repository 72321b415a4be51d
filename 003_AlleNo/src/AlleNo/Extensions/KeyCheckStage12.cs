/*
 * Runs one more reduction stage, leading either to KeyCheckStage13.Check or to a return of
 * vrdcck.jwfyce(0) != 0. The first flattened loop decides whether to forward, stop, or XOR the
 * key. The second loop hashes a formatted remainder and compares the length of its text. Control
 * order comes from XORing each switch value with a lookup.
 */
using System;
using System.Linq;

#nullable disable
namespace AlleNo.Extensions
{
  internal static class KeyCheckStage12
  {
    internal static bool Check(ulong key, string input, vrdcao context, out string message)
    {
      message = null;
      // The remainder replaces key everywhere below. A zero divisor would throw.
      key %= (ulong) vrdcck.jwfyce(644);

      int state = vrdcck.jwfyce(1);
      bool stageDone = false;
      while (!stageDone)
      {
        // Assigned literals are XORed here before matching.
        state ^= vrdcck.jwfyce(1088);
        switch (state)
        {
          case 113:
            // Stops with the key unchanged.
            stageDone = key % (ulong) vrdcck.jwfyce(646) >= (ulong) vrdcck.jwfyce(6);
            if (!stageDone)
              state = 7;
            break;
          case 114:
            if (key >= (ulong) vrdcck.jwfyce(645))
              return KeyCheckStage13.Check(key, input, context, out message);
            state = 2;
            break;
          case 115:
            state = 0;
            break;
          case 116:
            // The XOR exit changes the key used by the second loop.
            key ^= (ulong) vrdcck.jwfyce(647);
            stageDone = true;
            break;
          default:
            state = vrdcck.jwfyce(1);
            break;
        }
      }

      ulong remainder = key % (ulong) vrdcck.jwfyce(648);
      int hash = 0;
      int step = vrdcck.jwfyce(43);
      while (true)
      {
        step ^= vrdcck.jwfyce(584);
        switch (step)
        {
          case 117:
            // Only the character count of this hash's text matters.
            hash = remainder.ToString(vrdccj.jwfycb(18507)).GetHashCode();
            step = 11;
            continue;
          case 118:
            step = 4;
            continue;
          case 119:
            message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
            step = vrdcck.jwfyce(18);
            continue;
          case 120:
            message = string.Format(vrdccj.jwfycb(18505), (object) key);
            step = 5;
            continue;
          case 121:
            // int text is 1 to 11 characters, for example "-2147483648", plus the appended string.
            if ((hash.ToString() + vrdccj.jwfycb(18521)).ToArray().Count() >= vrdcck.jwfyce(6))
              return KeyCheckStage13.Check(key, input, context, out message);
            step = 10;
            continue;
          case 122:
            return vrdcck.jwfyce(0) != 0;
        }
        // Reached only when no case matches.
        step = vrdcck.jwfyce(43);
      }
    }
  }
}
