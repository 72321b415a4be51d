/*
 * Provides the eleventh relay link. Seed is reduced by a table modulus and routed through a state
 * loop that may forward it directly or set a mix flag. Otherwise it is checked by hashing a
 * remainder, after which the stage returns or calls RelayStage12.Forward.
 */
using System.Linq;

namespace AlleNo.Extensions
{
  internal static class RelayStage11
  {
    internal static void Forward(ulong seed
      , string text
      , mxpumu context)
    {
      int hashCode = default;
      seed %= (ulong)mxpuot.jvjini(897);
      bool forward = false;
      bool mix = false;
      bool scanning = true;
      int state = mxpude.exucvn(51);
      while (scanning)
      {
        state ^= mxpuot.jvjini(1103);
        switch (state)
        {
          case -100:
            if (seed >= (ulong)mxpuot.jvjini(898))
            {
              forward = true;
              scanning = false;
            }
            else
            {
              state = -15;
            }
            break;
          case -99:
            if (seed % (ulong)mxpuot.jvjini(899) >= (ulong)mxpuot.jvjini(4))
            {
              scanning = false;
            }
            else
            {
              // The retry target comes from another class's table rather than a literal, but it is
              // still XORed with the key before the next switch.
              state = mxpudc.jldwvn(37);
            }
            break;
          case -98:
            state = -14;
            break;
          case -97:
            mix = true;
            scanning = false;
            break;
          default:
            state = mxpude.exucvn(51);
            break;
        }
      }
      if (!forward)
      {
        if (mix)
        {
          // The mix XOR runs only when the mix case ended scanning. Both the modulo exit and the
          // mix exit leave forward false.
          seed ^= (ulong)mxpuot.jvjini(900);
        }
        ulong remainder = seed % (ulong)mxpuot.jvjini(409);
        int step = mxpuot.jvjini(8);
        while (!forward)
        {
          step ^= mxpuot.jvjini(1099);
          switch (step)
          {
            case 110:
              step = mxpuot.jvjini(7);
              break;
            case 111:
              hashCode = remainder.ToString(mxpuos.jvjinf(28386)).GetHashCode();
              step = 26;
              break;
            case 112:
              if ((hashCode.ToString() + mxpuos.jvjinf(28396)).ToArray().Count() >= mxpuot.jvjini(6))
              {
                forward = true;
              }
              else
              {
                step = 27;
              }
              break;
            case 113:
              // Returning here stops all later relay stages for this seed.
              return;
            default:
              step = mxpuot.jvjini(8);
              break;
          }
        }
      }
      RelayStage12.Forward(seed, text, context);
    }
  }
}
