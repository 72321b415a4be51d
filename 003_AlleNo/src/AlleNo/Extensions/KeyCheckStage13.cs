/*
 * Ends the KeyCheckStage chain. Where earlier stages forward to a next stage, this one forwards to
 * vrdbvj.urbmpi with the same key, input, context and message, or returns vrdcck.jwfyce(0) != 0.
 * The two flattened loops reduce the key, optionally XOR it, and test a hash length, with the path
 * picked by lookup-driven XOR dispatch.
 */
using System;
using System.Linq;

#nullable disable
namespace AlleNo.Extensions
{
  internal static class KeyCheckStage13
  {
    internal static bool Check(ulong key, string input, vrdcao context, out string message)
    {
      message = null;
      // The forwarded key is this remainder. A zero divisor throws.
      key %= (ulong) vrdcck.jwfyce(649);

      int state = vrdcbu.yqokyz(95);
      bool stageDone = false;
      while (!stageDone)
      {
        // Each state is XORed before matching.
        state ^= vrdcck.jwfyce(1023);
        switch (state)
        {
          case -124:
            // Forwards out of the KeyCheckStage classes, returning that result unchanged.
            if (key >= (ulong) vrdcck.jwfyce(650))
              return vrdbvj.urbmpi(key, input, context, out message);
            state = vrdccq.jwfydh(92);
            break;
          case -123:
            state = -16;
            break;
          case -122:
            // Ends the loop with the key unchanged when the remainder meets the threshold.
            stageDone = key % (ulong) vrdcck.jwfyce(651) >= (ulong) vrdcck.jwfyce(8);
            if (!stageDone)
              state = -14;
            break;
          case -121:
            // The key changes only on this exit.
            key ^= (ulong) vrdcck.jwfyce(638);
            stageDone = true;
            break;
          default:
            state = vrdcbu.yqokyz(95);
            break;
        }
      }

      ulong remainder = key % (ulong) vrdcck.jwfyce(652);
      int hash = 0;
      int step = vrdcck.jwfyce(7);
      while (true)
      {
        step ^= vrdcck.jwfyce(1093);
        switch (step)
        {
          case 114:
            message = string.Format(vrdccj.jwfycb(18489), (object) key);
            step = 3;
            continue;
          case 115:
            // The hash comes from this remainder.
            hash = remainder.ToString(vrdccj.jwfycb(18446)).GetHashCode();
            step = 1;
            continue;
          case 116:
            message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
            step = vrdcck.jwfyce(0);
            continue;
          case 117:
            step = 2;
            continue;
          case 118:
            // Character count of the hash text, for example 4 for "8080", plus the appended
            // string.
            if ((hash.ToString() + vrdccj.jwfycb(18444)).ToArray().Count() >= vrdcck.jwfyce(6))
              return vrdbvj.urbmpi(key, input, context, out message);
            step = 5;
            continue;
          case 119:
            return vrdcck.jwfyce(0) != 0;
        }
        // Only unmatched values restart here.
        step = vrdcck.jwfyce(7);
      }
    }
  }
}
