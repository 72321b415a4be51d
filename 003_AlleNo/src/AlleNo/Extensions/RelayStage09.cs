/*
 * Runs the ninth relay link. Seed is reduced modulo a table value. A state loop then picks
 * immediate forwarding, a mix XOR, or the hash path, and the hash path can end the call early.
 * When processing continues, RelayStage10.Forward gets the current seed and the unchanged text and
 * context.
 */
using System.Linq;

namespace AlleNo.Extensions
{
  internal static class RelayStage09
  {
    internal static void Forward(ulong seed
      , string text
      , mxpumu context)
    {
      int hashCode = default;
      seed %= (ulong)mxpuot.jvjini(888);
      bool forward = false;
      bool mix = false;
      bool scanning = true;
      int state = mxpuot.jvjini(7);
      while (scanning)
      {
        state ^= mxpuot.jvjini(1103);
        switch (state)
        {
          case 103:
            // If the modulo test fails, state is reassigned and the loop keeps going until one of
            // the exit cases is reached.
            if (seed % (ulong)mxpuot.jvjini(890) >= (ulong)mxpuot.jvjini(4))
            {
              scanning = false;
            }
            else
            {
              state = 6;
            }
            break;
          case 104:
            if (seed >= (ulong)mxpuot.jvjini(889))
            {
              forward = true;
              scanning = false;
            }
            else
            {
              state = 11;
            }
            break;
          case 105:
            state = mxpuot.jvjini(8);
            break;
          case 106:
            mix = true;
            scanning = false;
            break;
          default:
            state = mxpuot.jvjini(7);
            break;
        }
      }
      if (!forward)
      {
        if (mix)
        {
          seed ^= (ulong)mxpuot.jvjini(891);
        }
        // remainder feeds only the hash; seed itself is passed on without this modulo.
        ulong remainder = seed % (ulong)mxpuot.jvjini(892);
        int step = mxpuot.jvjini(39);
        while (!forward)
        {
          step ^= mxpuot.jvjini(475);
          switch (step)
          {
            case 103:
              hashCode = remainder.ToString(mxpuos.jvjinf(28359)).GetHashCode();
              step = 29;
              break;
            case 104:
              // The hash text plus a table suffix must reach a table minimum length for forward to
              // be set.
              if ((hashCode.ToString() + mxpuos.jvjinf(28353)).ToArray().Count() >= mxpuot.jvjini(6))
              {
                forward = true;
              }
              else
              {
                step = mxpuot.jvjini(74);
              }
              break;
            case 105:
              step = 28;
              break;
            case 106:
              return;
            default:
              step = mxpuot.jvjini(39);
              break;
          }
        }
      }
      RelayStage10.Forward(seed, text, context);
    }
  }
}
