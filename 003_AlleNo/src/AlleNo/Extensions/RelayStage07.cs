/*
 * Implements the seventh relay link. Seed is trimmed by a table modulus, and a state loop chooses
 * to forward at once, mix, or check further. A second loop derives a hash from the seed's
 * remainder to decide between forwarding and an early return. Forwarding continues with
 * RelayStage08.Forward.
 */
using System.Linq;

namespace AlleNo.Extensions
{
  internal static class RelayStage07
  {
    internal static void Forward(ulong seed
      , string text
      , mxpumu context)
    {
      int hashCode = default;
      seed %= (ulong)mxpuot.jvjini(878);
      bool forward = false;
      bool mix = false;
      bool scanning = true;
      int state = mxpuot.jvjini(1080);
      while (scanning)
      {
        // State is toggled with a table key on each pass rather than set directly, so reading a
        // case's target requires XORing it with that key.
        state ^= mxpuot.jvjini(1104);
        switch (state)
        {
          case 101:
            if (seed >= (ulong)mxpuot.jvjini(879))
            {
              forward = true;
              scanning = false;
            }
            else
            {
              state = 20;
            }
            break;
          case 102:
            if (seed % (ulong)mxpuot.jvjini(880) >= (ulong)mxpuot.jvjini(4))
            {
              scanning = false;
            }
            else
            {
              state = 26;
            }
            break;
          case 103:
            state = mxpuot.jvjini(41);
            break;
          case 104:
            mix = true;
            scanning = false;
            break;
          default:
            state = mxpuot.jvjini(1080);
            break;
        }
      }
      if (!forward)
      {
        if (mix)
        {
          // This XOR uses its own table value and carries over into the seed passed to
          // RelayStage08.
          seed ^= (ulong)mxpuot.jvjini(881);
        }
        ulong remainder = seed % (ulong)mxpuot.jvjini(882);
        int step = mxpudc.jldwvn(37);
        while (!forward)
        {
          step ^= mxpuot.jvjini(815);
          switch (step)
          {
            case -109:
              if ((hashCode.ToString() + mxpuos.jvjinf(27960)).ToArray().Count() >= mxpuot.jvjini(6))
              {
                forward = true;
              }
              else
              {
                step = mxpude.exucvn(51);
              }
              break;
            case -108:
              step = -14;
              break;
            case -107:
              hashCode = remainder.ToString(mxpuos.jvjinf(27937)).GetHashCode();
              step = -11;
              break;
            case -106:
              // An early return here means the later stages and mxpukq.abalad are never reached.
              return;
            default:
              step = mxpudc.jldwvn(37);
              break;
          }
        }
      }
      RelayStage08.Forward(seed, text, context);
    }
  }
}
