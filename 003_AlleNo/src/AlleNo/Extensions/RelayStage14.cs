/*
 * Performs the fourteenth relay link following the shared stage layout. Seed gets a modulus
 * reduction, then a state loop forwards it, flags a mix, or falls through to checking. A step loop
 * hashes a remainder and forwards to RelayStage15.Forward or returns.
 */
using System.Linq;

namespace AlleNo.Extensions
{
  internal static class RelayStage14
  {
    internal static void Forward(ulong seed
      , string text
      , mxpumu context)
    {
      int hashCode = default;
      seed %= (ulong)mxpuot.jvjini(907);
      bool forward = false;
      bool mix = false;
      bool scanning = true;
      int state = mxpuot.jvjini(748);
      while (scanning)
      {
        state ^= mxpuot.jvjini(1103);
        switch (state)
        {
          case 114:
            if (seed >= (ulong)mxpuot.jvjini(908))
            {
              forward = true;
              scanning = false;
            }
            else
            {
              state = 31;
            }
            break;
          case 115:
            // Failing this modulo test reassigns state from a table entry, and the loop continues
            // until an exit case is hit.
            if (seed % (ulong)mxpuot.jvjini(909) >= (ulong)mxpuot.jvjini(5))
            {
              scanning = false;
            }
            else
            {
              state = mxpuot.jvjini(524);
            }
            break;
          case 116:
            state = 24;
            break;
          case 117:
            mix = true;
            scanning = false;
            break;
          default:
            state = mxpuot.jvjini(748);
            break;
        }
      }
      if (!forward)
      {
        if (mix)
        {
          seed ^= (ulong)mxpuot.jvjini(910);
        }
        // A zero divisor from the table would make this % throw DivideByZeroException before the
        // step loop starts.
        ulong remainder = seed % (ulong)mxpuot.jvjini(911);
        int step = mxpuot.jvjini(7);
        while (!forward)
        {
          step ^= mxpuot.jvjini(1097);
          switch (step)
          {
            case 109:
              hashCode = remainder.ToString(mxpuos.jvjinf(28344)).GetHashCode();
              step = mxpuot.jvjini(4);
              break;
            case 110:
              step = 7;
              break;
            case 111:
              if ((hashCode.ToString() + mxpuos.jvjinf(28346)).ToArray().Count() >= mxpuot.jvjini(6))
              {
                forward = true;
              }
              else
              {
                step = 25;
              }
              break;
            case 112:
              // Return here ends processing, so RelayStage15 is not called.
              return;
            default:
              step = mxpuot.jvjini(7);
              break;
          }
        }
      }
      RelayStage15.Forward(seed, text, context);
    }
  }
}
