/*
 * Acts as the fifth relay link. Seed is reduced, then tested by a state loop against a threshold
 * and a modulo condition. It may take a mix XOR before a second loop hashes its remainder and
 * checks the length of that hash text. The outcome is an early return or a call to
 * RelayStage06.Forward.
 */
using System.Linq;

namespace AlleNo.Extensions
{
  internal static class RelayStage05
  {
    internal static void Forward(ulong seed
      , string text
      , mxpumu context)
    {
      int hashCode = default;
      seed %= (ulong)mxpuot.jvjini(868);
      bool forward = false;
      bool mix = false;
      bool scanning = true;
      int state = mxpunn.ragjyl(84);
      while (scanning)
      {
        state ^= mxpuot.jvjini(1104);
        switch (state)
        {
          case -112:
            // A seed at or above this threshold sets forward, so the whole second block is
            // skipped.
            if (seed >= (ulong)mxpuot.jvjini(869))
            {
              forward = true;
              scanning = false;
            }
            else
            {
              state = -32;
            }
            break;
          case -111:
            state = -29;
            break;
          case -110:
            if (seed % (ulong)mxpuot.jvjini(870) >= (ulong)mxpuot.jvjini(8))
            {
              scanning = false;
            }
            else
            {
              state = IronXL.Options.LoadingOptions.lmiwxi(70);
            }
            break;
          case -109:
            mix = true;
            scanning = false;
            break;
          default:
            state = mxpunn.ragjyl(84);
            break;
        }
      }
      if (!forward)
      {
        if (mix)
        {
          seed ^= (ulong)mxpuot.jvjini(871);
        }
        // The divisor for remainder is a separate table entry from the one applied on entry, so
        // remainder can differ from seed itself.
        ulong remainder = seed % (ulong)mxpuot.jvjini(872);
        int step = IronXL.Options.LoadingOptions.lmiwxi(66);
        while (!forward)
        {
          step ^= mxpuot.jvjini(815);
          switch (step)
          {
            case -103:
              step = -1;
              break;
            case -102:
              if ((hashCode.ToString() + mxpuos.jvjinf(27932)).ToArray().Count() >= mxpuot.jvjini(6))
              {
                forward = true;
              }
              else
              {
                step = -6;
              }
              break;
            case -101:
              // The format string passed to ToString comes from a table and shapes the text whose
              // hash is tested next.
              hashCode = remainder.ToString(mxpuos.jvjinf(27909)).GetHashCode();
              step = -4;
              break;
            case -100:
              return;
            default:
              step = IronXL.Options.LoadingOptions.lmiwxi(66);
              break;
          }
        }
      }
      RelayStage06.Forward(seed, text, context);
    }
  }
}
