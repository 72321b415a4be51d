/*
 * Applies the stage pattern a fourth time with its own constants. The key is reduced and possibly
 * XORed in a flattened first loop. A second loop then hashes a remainder, may set message, and
 * ends by forwarding to KeyCheckStage05.Check or returning a boolean from vrdcck.jwfyce(0). The
 * order of cases is fixed only by the XOR lookups, not by their layout.
 */
using System;
using System.Linq;

#nullable disable
namespace AlleNo.Extensions
{
  internal static class KeyCheckStage04
  {
    internal static bool Check(ulong key, string input, vrdcao context, out string message)
    {
      message = null;
      // Later comparisons and the forwarded key use this remainder. A zero divisor would throw.
      key %= (ulong) vrdcck.jwfyce(608);

      int state = vrdcbt.wugriu(72);
      bool stageDone = false;
      while (!stageDone)
      {
        // Each pass XORs before matching, so the literals below are inputs to that XOR.
        state ^= vrdcck.jwfyce(1023);
        switch (state)
        {
          case -116:
            // Exit without XOR when the remainder meets the threshold.
            stageDone = key % (ulong) vrdcck.jwfyce(610) >= (ulong) vrdcck.jwfyce(7);
            if (!stageDone)
              state = -6;
            break;
          case -115:
            state = -8;
            break;
          case -114:
            // The comparison uses the already reduced key.
            if (key >= (ulong) vrdcck.jwfyce(609))
              return KeyCheckStage05.Check(key, input, context, out message);
            state = IronXL.Drawing.Position.gpqpnj(112);
            break;
          case -113:
            // This alternative exit alters the key before the second loop.
            key ^= (ulong) vrdcck.jwfyce(611);
            stageDone = true;
            break;
          default:
            state = vrdcbt.wugriu(72);
            break;
        }
      }

      ulong remainder = key % (ulong) vrdcck.jwfyce(612);
      int hash = 0;
      int step = vrdcbt.wugriu(79);
      while (true)
      {
        step ^= vrdcck.jwfyce(517);
        switch (step)
        {
          case -122:
            // Count() over ToArray() equals the string's length. For example, a hash of 42 gives
            // two characters plus the appended text.
            if ((hash.ToString() + vrdccj.jwfycb(19170)).ToArray().Count() >= vrdcck.jwfyce(6))
              return KeyCheckStage05.Check(key, input, context, out message);
            step = -10;
            continue;
          case -121:
            step = -7;
            continue;
          case -120:
            message = string.Format(vrdccj.jwfycb(19173), (object) key);
            step = vrdcbt.wugriu(80);
            continue;
          case -119:
            message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
            step = -11;
            continue;
          case -118:
            hash = remainder.ToString(vrdccj.jwfycb(19194)).GetHashCode();
            step = -8;
            continue;
          case -117:
            return vrdcck.jwfyce(0) != 0;
        }
        // Only unmatched values get here, because all cases continue or return.
        step = vrdcbt.wugriu(79);
      }
    }
  }
}
