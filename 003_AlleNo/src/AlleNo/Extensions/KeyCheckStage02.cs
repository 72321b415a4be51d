/*
 * Applies the same two-loop scheme as the first stage with different constants. The key is
 * reduced, possibly XORed, and then either passed on to KeyCheckStage03.Check or answered with a
 * boolean from vrdcck.jwfyce(0). Each loop's switch value is XORed with a lookup on every pass, so
 * the path taken is fixed by those lookups alone.
 */
using System;
using System.Linq;

#nullable disable
namespace AlleNo.Extensions
{
  internal static class KeyCheckStage02
  {
    internal static bool Check(ulong key, string input, vrdcao context, out string message)
    {
      message = null;
      // The reduced key, not the original, reaches every test and the next stage. A zero divisor
      // from the lookup would throw.
      key %= (ulong) vrdcck.jwfyce(599);

      int state = vrdcck.jwfyce(7);
      bool stageDone = false;
      while (!stageDone)
      {
        // Values assigned in cases are XORed here before matching.
        state ^= vrdcck.jwfyce(1014);
        switch (state)
        {
          case 126:
            state = 5;
            break;
          case 127:
            if (key >= (ulong) vrdcck.jwfyce(600))
              return KeyCheckStage03.Check(key, input, context, out message);
            state = 251;
            break;
          case 128:
            // Ends the first loop without changing the key when the remainder reaches the
            // threshold.
            stageDone = key % (ulong) vrdcck.jwfyce(601) >= (ulong) vrdcck.jwfyce(7);
            if (!stageDone)
              state = vrdcck.jwfyce(595);
            break;
          case 129:
            // This exit changes the key before it is used below.
            key ^= (ulong) vrdcck.jwfyce(602);
            stageDone = true;
            break;
          default:
            state = vrdcck.jwfyce(7);
            break;
        }
      }

      ulong remainder = key % (ulong) vrdcck.jwfyce(603);
      int hash = 0;
      int step = vrdcck.jwfyce(1);
      while (true)
      {
        step ^= vrdcck.jwfyce(1091);
        switch (step)
        {
          case 120:
            // The remainder is formatted and its string hash taken. Only the length of that hash's
            // decimal text matters below.
            hash = remainder.ToString(vrdccj.jwfycb(19055)).GetHashCode();
            step = 0;
            continue;
          case 121:
            // An int prints as 1 to 11 characters. For example, 0 gives "0" and int.MinValue gives
            // "-2147483648".
            if ((hash.ToString() + vrdccj.jwfycb(19053)).ToArray().Count() >= vrdcck.jwfyce(6))
              return KeyCheckStage03.Check(key, input, context, out message);
            step = 5;
            continue;
          case 122:
            message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
            step = 4;
            continue;
          case 123:
            step = 2;
            continue;
          case 124:
            message = string.Format(vrdccj.jwfycb(19019), (object) key);
            step = vrdcck.jwfyce(6);
            continue;
          case 125:
            return vrdcck.jwfyce(0) != 0;
        }
        // Reached only for unmatched values, since every case continues or returns.
        step = vrdcck.jwfyce(1);
      }
    }
  }
}
