/*
 * Runs one link of a chain of relay stages. Seed is reduced by a table modulus. A switch loop then
 * decides whether to pass it on at once, to XOR in a mix value, or to run a hash-length check. The
 * stage then either returns early or calls RelayStage02.Forward. The text and context arguments
 * are never read here, only handed on.
 */
using System.Linq;

namespace AlleNo.Extensions
{
  internal static class RelayStage01
  {
    internal static void Forward(ulong seed
      , string text
      , mxpumu context)
    {
      int hashCode = default;
      seed %= (ulong)mxpuot.jvjini(849);
      bool forward = false;
      bool mix = false;
      bool scanning = true;
      int state = mxpuot.jvjini(36);
      while (scanning)
      {
        // Each pass XORs state with a table key, so a value assigned in a case picks the next case
        // only after that XOR. Any unmatched value falls to default, which restarts from the
        // initial state.
        state ^= mxpuot.jvjini(1098);
        switch (state)
        {
          case 101:
            state = 13;
            break;
          case 102:
            if (seed >= (ulong)mxpuot.jvjini(850))
            {
              forward = true;
              scanning = false;
            }
            else
            {
              state = 15;
            }
            break;
          case 103:
            if (seed % (ulong)mxpuot.jvjini(851) >= (ulong)mxpuot.jvjini(23))
            {
              scanning = false;
            }
            else
            {
              state = 0;
            }
            break;
          case 104:
            mix = true;
            scanning = false;
            break;
          default:
            state = mxpuot.jvjini(36);
            break;
        }
      }
      if (!forward)
      {
        if (mix)
        {
          seed ^= (ulong)mxpuot.jvjini(852);
        }
        ulong remainder = seed % (ulong)mxpuot.jvjini(853);
        int step = mxpuot.jvjini(1003);
        while (!forward)
        {
          step ^= mxpuot.jvjini(1026);
          switch (step)
          {
            case 106:
              step = 26;
              break;
            case 107:
              hashCode = remainder.ToString(mxpuos.jvjinf(27989)).GetHashCode();
              step = mxpuot.jvjini(1063);
              break;
            case 108:
              if ((hashCode.ToString() + mxpuos.jvjinf(27991)).ToArray().Count() >= mxpuot.jvjini(6))
              {
                forward = true;
              }
              else
              {
                step = 29;
              }
              break;
            case 109:
              // Returning here ends the chain, so RelayStage02 and all later stages never see this
              // seed.
              return;
            default:
              step = mxpuot.jvjini(1003);
              break;
          }
        }
      }
      RelayStage02.Forward(seed, text, context);
    }
  }
}
