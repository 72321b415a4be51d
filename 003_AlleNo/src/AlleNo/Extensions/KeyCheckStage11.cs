/*
 * Repeats the stage pattern with its own constants. The key is reduced and possibly XORed, then
 * either forwarded with input, context and message to KeyCheckStage12.Check or answered with
 * vrdcck.jwfyce(0) != 0. Both loops match switch values only after XORing them with a lookup, so
 * layout and execution order differ.
 */
using System;
using System.Linq;

#nullable disable
namespace AlleNo.Extensions
{
  internal static class KeyCheckStage11
  {
    internal static bool Check(ulong key, string input, vrdcao context, out string message)
    {
      message = null;
      // This remainder is what later steps and the next stage receive. A zero divisor throws.
      key %= (ulong) vrdcck.jwfyce(640);

      int state = vrdcck.jwfyce(43);
      bool stageDone = false;
      while (!stageDone)
      {
        // The XOR is applied before every match.
        state ^= vrdcck.jwfyce(1092);
        switch (state)
        {
          case 121:
            // Exits with the key unchanged when this holds.
            stageDone = key % (ulong) vrdcck.jwfyce(642) >= (ulong) vrdcck.jwfyce(44);
            if (!stageDone)
              state = vrdcck.jwfyce(1);
            break;
          case 122:
            if (key >= (ulong) vrdcck.jwfyce(641))
              return KeyCheckStage12.Check(key, input, context, out message);
            state = 4;
            break;
          case 123:
            state = 6;
            break;
          case 124:
            // The alternative exit XORs the key before hashing.
            key ^= (ulong) vrdcck.jwfyce(405);
            stageDone = true;
            break;
          default:
            state = vrdcck.jwfyce(43);
            break;
        }
      }

      // Feeds only the hash step.
      ulong remainder = key % (ulong) vrdcck.jwfyce(643);
      int hash = 0;
      int step = vrdcck.jwfyce(36);
      while (true)
      {
        step ^= vrdcck.jwfyce(1023);
        switch (step)
        {
          case 122:
            step = 15;
            continue;
          case 123:
            message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
            step = 10;
            continue;
          case 124:
            // For example, a hash of 100000 gives 6 characters plus the appended text's length.
            if ((hash.ToString() + vrdccj.jwfycb(18839)).ToArray().Count() >= vrdcck.jwfyce(6))
              return KeyCheckStage12.Check(key, input, context, out message);
            step = 8;
            continue;
          case 125:
            message = string.Format(vrdccj.jwfycb(18846), (object) key);
            step = vrdcck.jwfyce(45);
            continue;
          case 126:
            hash = remainder.ToString(vrdccj.jwfycb(18543)).GetHashCode();
            step = 9;
            continue;
          case 127:
            return vrdcck.jwfyce(0) != 0;
        }
        // Only unmatched step values reset here.
        step = vrdcck.jwfyce(36);
      }
    }
  }
}
