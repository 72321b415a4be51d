/*
 * Carries the reduced key through one more stage, forwarding to KeyCheckStage10.Check or returning
 * vrdcck.jwfyce(0) != 0. The first loop picks between forwarding, stopping, and XORing the key.
 * The second loop hashes a remainder, may write message, and compares a text length. Which branch
 * fires is decided by values XORed from lookups on every pass.
 */
using System;
using System.Linq;

#nullable disable
namespace AlleNo.Extensions
{
  internal static class KeyCheckStage09
  {
    internal static bool Check(ulong key, string input, vrdcao context, out string message)
    {
      message = null;
      // Later tests use only this remainder. A zero divisor would throw.
      key %= (ulong) vrdcck.jwfyce(631);

      int state = vrdcck.jwfyce(33);
      bool stageDone = false;
      while (!stageDone)
      {
        // Each pass XORs the state with a lookup before the switch.
        state ^= vrdcck.jwfyce(1023);
        switch (state)
        {
          case 125:
            state = 8;
            break;
          case 126:
            // Exit with the key as reduced when the remainder clears the threshold.
            stageDone = key % (ulong) vrdcck.jwfyce(633) >= (ulong) vrdcck.jwfyce(36);
            if (!stageDone)
              state = 245;
            break;
          case 127:
            if (key >= (ulong) vrdcck.jwfyce(632))
              return KeyCheckStage10.Check(key, input, context, out message);
            state = 11;
            break;
          case 128:
            // This exit changes the key before hashing.
            key ^= (ulong) vrdcck.jwfyce(634);
            stageDone = true;
            break;
          default:
            state = vrdcck.jwfyce(33);
            break;
        }
      }

      // The hash input comes from this remainder, not from key itself.
      ulong remainder = key % (ulong) vrdcck.jwfyce(635);
      int hash = 0;
      int step = vrdcck.jwfyce(8);
      while (true)
      {
        step ^= vrdcck.jwfyce(584);
        switch (step)
        {
          case 117:
            // The int text is 1 to 11 characters, for example "0" is 1 character, plus the
            // appended string.
            if ((hash.ToString() + vrdccj.jwfycb(18927)).ToArray().Count() >= vrdcck.jwfyce(6))
              return KeyCheckStage10.Check(key, input, context, out message);
            step = vrdcck.jwfyce(7);
            continue;
          case 118:
            message = string.Format(vrdccj.jwfycb(18934), (object) key);
            step = 11;
            continue;
          case 119:
            hash = remainder.ToString(vrdccj.jwfycb(18887)).GetHashCode();
            step = 7;
            continue;
          case 120:
            step = 10;
            continue;
          case 121:
            message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
            step = 8;
            continue;
          case 122:
            return vrdcck.jwfyce(0) != 0;
        }
        // Only unmatched values reset here.
        step = vrdcck.jwfyce(8);
      }
    }
  }
}
