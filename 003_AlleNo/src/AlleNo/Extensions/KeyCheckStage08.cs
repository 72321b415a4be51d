/*
 * Applies the stage pattern again. The key is reduced and sometimes XORed, then control passes
 * either to KeyCheckStage09.Check with the same parameters or to a return of vrdcck.jwfyce(0) !=
 * 0. The two loops are flattened switches whose value is XORed with a lookup each pass, so the
 * case layout says nothing about execution order.
 */
using System;
using System.Linq;

#nullable disable
namespace AlleNo.Extensions
{
  internal static class KeyCheckStage08
  {
    internal static bool Check(ulong key, string input, vrdcao context, out string message)
    {
      message = null;
      // The key the next stage sees is this remainder. A zero divisor throws.
      key %= (ulong) vrdcck.jwfyce(626);

      int state = vrdcck.jwfyce(0);
      bool stageDone = false;
      while (!stageDone)
      {
        // Assigned states pass through this XOR before matching.
        state ^= vrdcck.jwfyce(517);
        switch (state)
        {
          case 126:
            // Forwarding from the first loop skips hashing and message formatting.
            if (key >= (ulong) vrdcck.jwfyce(627))
              return KeyCheckStage09.Check(key, input, context, out message);
            state = 254;
            break;
          case 127:
            state = vrdcck.jwfyce(1);
            break;
          case 128:
            // Stops the loop with the key unchanged.
            stageDone = key % (ulong) vrdcck.jwfyce(628) >= (ulong) vrdcck.jwfyce(8);
            if (!stageDone)
              state = 255;
            break;
          case 129:
            // The key XOR happens only on this exit.
            key ^= (ulong) vrdcck.jwfyce(629);
            stageDone = true;
            break;
          default:
            state = vrdcck.jwfyce(0);
            break;
        }
      }

      ulong remainder = key % (ulong) vrdcck.jwfyce(630);
      int hash = 0;
      int step = IronXL.Drawing.Position.gpqpnj(106);
      while (true)
      {
        step ^= vrdcck.jwfyce(992);
        switch (step)
        {
          case -116:
            message = string.Format(vrdccj.jwfycb(18745), (object) key);
            step = -1;
            continue;
          case -115:
            step = -3;
            continue;
          case -114:
            // ToArray().Count() counts characters, for example 5 for -1234, before the appended
            // text is added.
            if ((hash.ToString() + vrdccj.jwfycb(18697)).ToArray().Count() >= vrdcck.jwfyce(6))
              return KeyCheckStage09.Check(key, input, context, out message);
            step = -4;
            continue;
          case -113:
            message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
            step = -31;
            continue;
          case -112:
            hash = remainder.ToString(vrdccj.jwfycb(18704)).GetHashCode();
            step = -2;
            continue;
          case -111:
            return vrdcck.jwfyce(0) != 0;
        }
        // Reached only for values no case matches.
        step = IronXL.Drawing.Position.gpqpnj(106);
      }
    }
  }
}
