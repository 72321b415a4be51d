/*
 * Continues the chain with new constants. The key is reduced and possibly XORed. The method then
 * either forwards key, input, context and message to KeyCheckStage08.Check or returns
 * vrdcck.jwfyce(0) != 0. Both loops switch on a value that is XORed with a lookup each pass, so
 * the actual sequence of cases is set by the lookup results.
 */
using System;
using System.Linq;

#nullable disable
namespace AlleNo.Extensions
{
  internal static class KeyCheckStage07
  {
    internal static bool Check(ulong key, string input, vrdcao context, out string message)
    {
      message = null;
      // All later steps use this remainder. A zero divisor would throw.
      key %= (ulong) vrdcck.jwfyce(622);

      int state = vrdcck.jwfyce(45);
      bool stageDone = false;
      while (!stageDone)
      {
        // The XOR here precedes every match, so the literals set in cases are not labels
        // themselves.
        state ^= vrdcck.jwfyce(584);
        switch (state)
        {
          case 122:
            // Ends the loop without the key XOR when this holds.
            stageDone = key % (ulong) vrdcck.jwfyce(624) >= (ulong) vrdcck.jwfyce(5);
            if (!stageDone)
              state = 15;
            break;
          case 123:
            state = 9;
            break;
          case 124:
            if (key >= (ulong) vrdcck.jwfyce(623))
              return KeyCheckStage08.Check(key, input, context, out message);
            state = 8;
            break;
          case 125:
            // The second exit path, which changes key.
            key ^= (ulong) vrdcck.jwfyce(625);
            stageDone = true;
            break;
          default:
            state = vrdcck.jwfyce(45);
            break;
        }
      }

      // Used only for the hash, while message formats key.
      ulong remainder = key % (ulong) vrdcck.jwfyce(237);
      int hash = 0;
      int step = vrdcbt.wugriu(72);
      while (true)
      {
        step ^= vrdcck.jwfyce(992);
        switch (step)
        {
          case -119:
            // The character count of the hash text plus the appended string, for example 3 for
            // "999" plus that string's length.
            if ((hash.ToString() + vrdccj.jwfycb(18758)).ToArray().Count() >= vrdcck.jwfyce(6))
              return KeyCheckStage08.Check(key, input, context, out message);
            step = -6;
            continue;
          case -118:
            message = string.Format(vrdccj.jwfycb(18764), (object) key);
            step = -4;
            continue;
          case -117:
            hash = remainder.ToString(vrdccj.jwfycb(18781)).GetHashCode();
            step = IronXL.Drawing.Position.gpqpnj(112);
            continue;
          case -116:
            message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
            step = -2;
            continue;
          case -115:
            step = -3;
            continue;
          case -114:
            return vrdcck.jwfyce(0) != 0;
        }
        // Unmatched steps reset to the start value.
        step = vrdcbt.wugriu(72);
      }
    }
  }
}
