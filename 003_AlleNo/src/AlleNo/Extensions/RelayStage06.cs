/*
 * Serves as the sixth relay link, mirroring the earlier stages. It applies a modulus reduction and
 * a state loop that selects forward, mix or check. Seed may then be XORed, and a step loop hashes
 * a remainder and either sets forward or returns. A forwarding run calls RelayStage07.Forward with
 * the same text and context.
 */
using System.Linq;

namespace AlleNo.Extensions
{
  internal static class RelayStage06
  {
    internal static void Forward(ulong seed
      , string text
      , mxpumu context)
    {
      int hashCode = default;
      seed %= (ulong)mxpuot.jvjini(873);
      bool forward = false;
      bool mix = false;
      bool scanning = true;
      int state = mxpuot.jvjini(36);
      while (scanning)
      {
        state ^= mxpuot.jvjini(1098);
        switch (state)
        {
          case 102:
            if (seed >= (ulong)mxpuot.jvjini(874))
            {
              forward = true;
              scanning = false;
            }
            else
            {
              state = mxpuot.jvjini(0);
            }
            break;
          case 103:
            state = 15;
            break;
          case 104:
            // When the modulo test passes, scanning stops without mix or forward, so seed reaches
            // the hash loop unmodified.
            if (seed % (ulong)mxpuot.jvjini(875) >= (ulong)mxpuot.jvjini(11))
            {
              scanning = false;
            }
            else
            {
              state = 1;
            }
            break;
          case 105:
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
          seed ^= (ulong)mxpuot.jvjini(876);
        }
        ulong remainder = seed % (ulong)mxpuot.jvjini(877);
        int step = mxpuot.jvjini(74);
        while (!forward)
        {
          step ^= mxpuot.jvjini(1026);
          switch (step)
          {
            case 109:
              // Count() on the character array equals the string length. Reaching the table
              // minimum breaks the step loop and continues to RelayStage07.
              if ((hashCode.ToString() + mxpuos.jvjinf(27918)).ToArray().Count() >= mxpuot.jvjini(6))
              {
                forward = true;
              }
              else
              {
                step = 0;
              }
              break;
            case 110:
              step = 30;
              break;
            case 111:
              hashCode = remainder.ToString(mxpuos.jvjinf(27959)).GetHashCode();
              step = 29;
              break;
            case 112:
              // Return ends the chain here, with nothing further called for this seed.
              return;
            default:
              step = mxpuot.jvjini(74);
              break;
          }
        }
      }
      RelayStage07.Forward(seed, text, context);
    }
  }
}
