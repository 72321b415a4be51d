/*
 * Carries the key one stage further. It reduces the key, settles whether it is XORed, then either
 * hands off to KeyCheckStage06.Check or returns vrdcck.jwfyce(0) != 0. Both loops drive a switch
 * through a value XORed with a lookup on every pass, so control flow follows those lookups rather
 * than the order of the cases.
 */
using System;
using System.Linq;

#nullable disable
namespace AlleNo.Extensions
{
  internal static class KeyCheckStage05
  {
    internal static bool Check(ulong key, string input, vrdcao context, out string message)
    {
      message = null;
      // Reduction comes first, so the next stage never sees the caller's full key. A zero divisor
      // throws.
      key %= (ulong) vrdcck.jwfyce(613);

      int state = vrdcbt.wugriu(85);
      bool stageDone = false;
      while (!stageDone)
      {
        // The XOR before each match maps assigned values onto labels.
        state ^= vrdcck.jwfyce(558);
        switch (state)
        {
          case -115:
            if (key >= (ulong) vrdcck.jwfyce(614))
              return KeyCheckStage06.Check(key, input, context, out message);
            state = -1;
            break;
          case -114:
            // Stops the first loop with the key unchanged when the remainder is large enough.
            stageDone = key % (ulong) vrdcck.jwfyce(615) >= (ulong) vrdcck.jwfyce(5);
            if (!stageDone)
              state = vrdcbt.wugriu(81);
            break;
          case -113:
            state = -2;
            break;
          case -112:
            // The key changes only on this exit.
            key ^= (ulong) vrdcck.jwfyce(616);
            stageDone = true;
            break;
          default:
            state = vrdcbt.wugriu(85);
            break;
        }
      }

      // This remainder is used only inside the hash step.
      ulong remainder = key % (ulong) vrdcck.jwfyce(617);
      int hash = 0;
      int step = vrdcck.jwfyce(1094);
      while (true)
      {
        step ^= vrdcck.jwfyce(1014);
        switch (step)
        {
          case 124:
            message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
            step = vrdcck.jwfyce(595);
            continue;
          case 125:
            message = string.Format(vrdccj.jwfycb(19149), (object) key);
            step = 7;
            continue;
          case 126:
            // The hash text has 1 to 11 characters, for example "-7" has 2, and the appended
            // text's length adds to that.
            if ((hash.ToString() + vrdccj.jwfycb(19120)).ToArray().Count() >= vrdcck.jwfyce(6))
              return KeyCheckStage06.Check(key, input, context, out message);
            step = 6;
            continue;
          case 127:
            step = 4;
            continue;
          case 128:
            hash = remainder.ToString(vrdccj.jwfycb(19128)).GetHashCode();
            step = 5;
            continue;
          case 129:
            return vrdcck.jwfyce(0) != 0;
        }
        // Unmatched values start again from the initial step.
        step = vrdcck.jwfyce(1094);
      }
    }
  }
}
