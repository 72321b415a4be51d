/*
 * Continues the stage chain. It reduces the key, optionally XORs it, and either hands everything
 * to KeyCheckStage04.Check or returns vrdcck.jwfyce(0) != 0. The first loop settles the key. The
 * second loop derives a hash from a further remainder, compares the length of its text, and may
 * also fill message with the formatted key.
 */
using System;
using System.Linq;

#nullable disable
namespace AlleNo.Extensions
{
  internal static class KeyCheckStage03
  {
    internal static bool Check(ulong key, string input, vrdcao context, out string message)
    {
      message = null;
      // All later arithmetic sees this remainder. A zero divisor from the lookup would throw.
      key %= (ulong) vrdcck.jwfyce(604);

      int state = IronXL.Drawing.Position.gpqpnj(112);
      bool stageDone = false;
      while (!stageDone)
      {
        // The switch value is XORed with a lookup before each match, so assigned states are not
        // labels directly.
        state ^= vrdcck.jwfyce(517);
        switch (state)
        {
          case -123:
            state = -5;
            break;
          case -122:
            // This test stops the loop and leaves the key unchanged.
            stageDone = key % (ulong) vrdcck.jwfyce(606) >= (ulong) vrdcck.jwfyce(5);
            if (!stageDone)
              state = vrdcbu.yqokyz(90);
            break;
          case -121:
            // Forwarding here skips the second loop entirely.
            if (key >= (ulong) vrdcck.jwfyce(605))
              return KeyCheckStage04.Check(key, input, context, out message);
            state = -8;
            break;
          case -120:
            key ^= (ulong) vrdcck.jwfyce(607);
            stageDone = true;
            break;
          default:
            state = IronXL.Drawing.Position.gpqpnj(112);
            break;
        }
      }

      // This remainder feeds only the hash. The message and the forwarded value still use key.
      ulong remainder = key % (ulong) vrdcck.jwfyce(324);
      int hash = 0;
      int step = vrdcck.jwfyce(324);
      while (true)
      {
        step ^= vrdcck.jwfyce(704);
        switch (step)
        {
          case 124:
            step = 4;
            continue;
          case 125:
            message = string.Format(vrdccj.jwfycb(19038), (object) key);
            step = 6;
            continue;
          case 126:
            message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
            step = 249;
            continue;
          case 127:
            // Digit count of the hash plus the appended text's length, for example 10 characters
            // for 1234567890.
            if ((hash.ToString() + vrdccj.jwfycb(18991)).ToArray().Count() >= vrdcck.jwfyce(6))
              return KeyCheckStage04.Check(key, input, context, out message);
            step = vrdcck.jwfyce(8);
            continue;
          case 128:
            hash = remainder.ToString(vrdccj.jwfycb(18996)).GetHashCode();
            step = 7;
            continue;
          case 129:
            return vrdcck.jwfyce(0) != 0;
        }
        // Unmatched values restart from the initial step.
        step = vrdcck.jwfyce(324);
      }
    }
  }
}
