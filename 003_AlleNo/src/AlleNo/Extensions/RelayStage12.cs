/*
 * Implements the twelfth relay link. The seed is reduced modulo a table value, and a state loop
 * decides between forwarding, mixing and a hash check. A step loop hashes a remainder of the seed
 * to either set forward or return. Continuing runs call RelayStage13.Forward.
 */
using System.Linq;

namespace AlleNo.Extensions
{
  internal static class RelayStage12
  {
    internal static void Forward(ulong seed
      , string text
      , mxpumu context)
    {
      int hashCode = default;
      seed %= (ulong)mxpuot.jvjini(901);
      bool forward = false;
      bool mix = false;
      bool scanning = true;
      int state = mxpuot.jvjini(5);
      while (scanning)
      {
        state ^= mxpuot.jvjini(1102);
        switch (state)
        {
          case 117:
            // When seed modulo this divisor reaches the threshold, scanning ends with neither flag
            // set, sending seed straight to the hash loop.
            if (seed % (ulong)mxpuot.jvjini(343) >= (ulong)mxpuot.jvjini(29))
            {
              scanning = false;
            }
            else
            {
              state = 12;
            }
            break;
          case 118:
            if (seed >= (ulong)mxpuot.jvjini(902))
            {
              forward = true;
              scanning = false;
            }
            else
            {
              state = 1;
            }
            break;
          case 119:
            state = mxpuot.jvjini(6);
            break;
          case 120:
            mix = true;
            scanning = false;
            break;
          default:
            state = mxpuot.jvjini(5);
            break;
        }
      }
      if (!forward)
      {
        if (mix)
        {
          seed ^= (ulong)mxpuot.jvjini(903);
        }
        ulong remainder = seed % (ulong)mxpuot.jvjini(324);
        int step = mxpuot.jvjini(41);
        while (!forward)
        {
          step ^= mxpuot.jvjini(32);
          switch (step)
          {
            case 111:
              step = 11;
              break;
            case 112:
              // A negative hashCode yields a leading minus sign, so its text is one character
              // longer than the digits alone.
              if ((hashCode.ToString() + mxpuos.jvjinf(28316)).ToArray().Count() >= mxpuot.jvjini(6))
              {
                forward = true;
              }
              else
              {
                step = mxpuot.jvjini(10);
              }
              break;
            case 113:
              hashCode = remainder.ToString(mxpuos.jvjinf(28293)).GetHashCode();
              step = 20;
              break;
            case 114:
              // This early return means RelayStage13 and the stages after it are not called.
              return;
            default:
              step = mxpuot.jvjini(41);
              break;
          }
        }
      }
      RelayStage13.Forward(seed, text, context);
    }
  }
}
