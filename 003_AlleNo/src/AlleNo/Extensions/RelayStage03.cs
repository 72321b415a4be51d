/*
 * Forms the third relay link with the same shape as the other stages. A state loop chooses between
 * immediate forwarding, a mix XOR, or a further check. A second step loop hashes a remainder of
 * seed before deciding to forward or stop. Forwarding calls RelayStage04.Forward with the current
 * seed.
 */
using System.Linq;

namespace AlleNo.Extensions
{
  internal static class RelayStage03
  {
    internal static void Forward(ulong seed
      , string text
      , mxpumu context)
    {
      int hashCode = default;
      seed %= (ulong)mxpuot.jvjini(858);
      bool forward = false;
      bool mix = false;
      bool scanning = true;
      int state = mxpuot.jvjini(74);
      while (scanning)
      {
        state ^= mxpuot.jvjini(1104);
        switch (state)
        {
          case 107:
            state = 25;
            break;
          case 108:
            if (seed % (ulong)mxpuot.jvjini(860) >= (ulong)mxpuot.jvjini(6))
            {
              scanning = false;
            }
            else
            {
              state = 28;
            }
            break;
          case 109:
            // Once seed reaches this threshold the stage forwards it with neither the mix XOR nor
            // the hash loop.
            if (seed >= (ulong)mxpuot.jvjini(859))
            {
              forward = true;
              scanning = false;
            }
            else
            {
              state = 30;
            }
            break;
          case 110:
            mix = true;
            scanning = false;
            break;
          default:
            state = mxpuot.jvjini(74);
            break;
        }
      }
      if (!forward)
      {
        if (mix)
        {
          seed ^= (ulong)mxpuot.jvjini(861);
        }
        // remainder is derived from seed after any mix XOR, so the hash below depends on whether
        // the mix case ran.
        ulong remainder = seed % (ulong)mxpuot.jvjini(862);
        int step = mxpude.exucvn(51);
        while (!forward)
        {
          step ^= mxpuot.jvjini(272);
          switch (step)
          {
            case -100:
              step = -15;
              break;
            case -99:
              hashCode = remainder.ToString(mxpuos.jvjinf(28016)).GetHashCode();
              step = -13;
              break;
            case -98:
              if ((hashCode.ToString() + mxpuos.jvjinf(28018)).ToArray().Count() >= mxpuot.jvjini(6))
              {
                forward = true;
              }
              else
              {
                step = -14;
              }
              break;
            case -97:
              // Returning skips RelayStage04.Forward and so ends processing of this call chain.
              return;
            default:
              step = mxpude.exucvn(51);
              break;
          }
        }
      }
      RelayStage04.Forward(seed, text, context);
    }
  }
}
