/*
 * Handles the eighth relay link with the common stage pattern. It reduces seed, classifies it in a
 * state loop, and optionally XORs in a mix value. It then hashes the remainder and tests its text
 * length before calling RelayStage09.Forward or returning. text and context pass through
 * untouched.
 */
using System.Linq;

namespace AlleNo.Extensions
{
  internal static class RelayStage08
  {
    internal static void Forward(ulong seed
      , string text
      , mxpumu context)
    {
      int hashCode = default;
      seed %= (ulong)mxpuot.jvjini(883);
      bool forward = false;
      bool mix = false;
      bool scanning = true;
      int state = mxpude.exucvn(40);
      while (scanning)
      {
        state ^= mxpuot.jvjini(1026);
        switch (state)
        {
          case -116:
            if (seed % (ulong)mxpuot.jvjini(885) >= (ulong)mxpuot.jvjini(4))
            {
              scanning = false;
            }
            else
            {
              state = -1;
            }
            break;
          case -115:
            state = -3;
            break;
          case -114:
            // Reaching the threshold ends scanning with forward set, bypassing both the mix and
            // the hash checks.
            if (seed >= (ulong)mxpuot.jvjini(884))
            {
              forward = true;
              scanning = false;
            }
            else
            {
              state = -4;
            }
            break;
          case -113:
            mix = true;
            scanning = false;
            break;
          default:
            state = mxpude.exucvn(40);
            break;
        }
      }
      if (!forward)
      {
        if (mix)
        {
          seed ^= (ulong)mxpuot.jvjini(886);
        }
        ulong remainder = seed % (ulong)mxpuot.jvjini(887);
        int step = mxpuot.jvjini(10);
        while (!forward)
        {
          step ^= mxpuot.jvjini(508);
          switch (step)
          {
            case 101:
              // hashCode is assigned only here. The length test below reads whatever value it
              // holds at that point, which is 0 if this case has not yet run.
              hashCode = remainder.ToString(mxpuos.jvjinf(28373)).GetHashCode();
              step = 21;
              break;
            case 102:
              if ((hashCode.ToString() + mxpuos.jvjinf(28375)).ToArray().Count() >= mxpuot.jvjini(6))
              {
                forward = true;
              }
              else
              {
                step = 27;
              }
              break;
            case 103:
              step = mxpuot.jvjini(27);
              break;
            case 104:
              // Returning skips RelayStage09.Forward, ending this chain of calls.
              return;
            default:
              step = mxpuot.jvjini(10);
              break;
          }
        }
      }
      RelayStage09.Forward(seed, text, context);
    }
  }
}
