/*
 * Carries out the thirteenth relay link. Seed is reduced, classified by a state loop, and
 * optionally XORed with a mix value. It is then passed through a hash-length check that can stop
 * the chain. On success RelayStage14.Forward is called with seed, text and context, none of which
 * this stage reads apart from seed.
 */
using System.Linq;

namespace AlleNo.Extensions
{
  internal static class RelayStage13
  {
    internal static void Forward(ulong seed
      , string text
      , mxpumu context)
    {
      int hashCode = default;
      seed %= (ulong)mxpuot.jvjini(904);
      bool forward = false;
      bool mix = false;
      bool scanning = true;
      int state = mxpuot.jvjini(24);
      while (scanning)
      {
        state ^= mxpuot.jvjini(1097);
        switch (state)
        {
          case 100:
            // At or above this threshold forward is set and the seed goes on exactly as it was
            // reduced on entry.
            if (seed >= (ulong)mxpuot.jvjini(905))
            {
              forward = true;
              scanning = false;
            }
            else
            {
              state = 12;
            }
            break;
          case 101:
            if (seed % (ulong)mxpuot.jvjini(414) >= (ulong)mxpuot.jvjini(6))
            {
              scanning = false;
            }
            else
            {
              state = 14;
            }
            break;
          case 102:
            state = mxpuot.jvjini(33);
            break;
          case 103:
            mix = true;
            scanning = false;
            break;
          default:
            state = mxpuot.jvjini(24);
            break;
        }
      }
      if (!forward)
      {
        if (mix)
        {
          // The mix is applied before remainder is taken, so it changes both the hashed value and
          // the seed handed on.
          seed ^= (ulong)mxpuot.jvjini(906);
        }
        ulong remainder = seed % (ulong)mxpuot.jvjini(136);
        int step = mxpuot.jvjini(23);
        while (!forward)
        {
          step ^= mxpuot.jvjini(1100);
          switch (step)
          {
            case 108:
              hashCode = remainder.ToString(mxpuos.jvjinf(28302)).GetHashCode();
              step = 6;
              break;
            case 109:
              if ((hashCode.ToString() + mxpuos.jvjinf(28296)).ToArray().Count() >= mxpuot.jvjini(6))
              {
                forward = true;
              }
              else
              {
                step = mxpuot.jvjini(7);
              }
              break;
            case 110:
              step = 5;
              break;
            case 111:
              // Returning leaves RelayStage14 and the later stages uncalled.
              return;
            default:
              step = mxpuot.jvjini(23);
              break;
          }
        }
      }
      RelayStage14.Forward(seed, text, context);
    }
  }
}
