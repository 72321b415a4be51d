/*
 * Processes the fourth link of the relay chain. Seed is reduced by a table modulus, classified by
 * a state loop, and optionally XORed with a mix value. It is then either forwarded to
 * RelayStage05.Forward or dropped by an early return. Its initial state and some jump targets come
 * from tables in several other classes.
 */
using System.Linq;

namespace AlleNo.Extensions
{
  internal static class RelayStage04
  {
    internal static void Forward(ulong seed
      , string text
      , mxpumu context)
    {
      int hashCode = default;
      seed %= (ulong)mxpuot.jvjini(863);
      bool forward = false;
      bool mix = false;
      bool scanning = true;
      // The start value here and the reset in default use the same table entry, so an unmatched
      // state always restarts the loop from the beginning.
      int state = IronXL.Options.LoadingOptions.lmiwxi(82);
      while (scanning)
      {
        state ^= mxpuot.jvjini(1097);
        switch (state)
        {
          case -101:
            if (seed % (ulong)mxpuot.jvjini(865) >= (ulong)mxpuot.jvjini(4))
            {
              scanning = false;
            }
            else
            {
              state = -9;
            }
            break;
          case -100:
            if (seed >= (ulong)mxpuot.jvjini(864))
            {
              forward = true;
              scanning = false;
            }
            else
            {
              state = mxpudc.jldwvn(45);
            }
            break;
          case -99:
            state = -12;
            break;
          case -98:
            mix = true;
            scanning = false;
            break;
          default:
            state = IronXL.Options.LoadingOptions.lmiwxi(82);
            break;
        }
      }
      if (!forward)
      {
        if (mix)
        {
          seed ^= (ulong)mxpuot.jvjini(866);
        }
        ulong remainder = seed % (ulong)mxpuot.jvjini(867);
        int step = mxpude.exucvn(49);
        while (!forward)
        {
          step ^= mxpuot.jvjini(964);
          switch (step)
          {
            case -110:
              // If this check runs before the hashing case, hashCode still holds its default 0,
              // whose text is the single character "0".
              if ((hashCode.ToString() + mxpuos.jvjinf(28002)).ToArray().Count() >= mxpuot.jvjini(6))
              {
                forward = true;
              }
              else
              {
                step = mxpunh.ejbgxv(58);
              }
              break;
            case -109:
              step = -3;
              break;
            case -108:
              hashCode = remainder.ToString(mxpuos.jvjinf(28011)).GetHashCode();
              step = -4;
              break;
            case -107:
              // This return leaves seed unforwarded, so no later stage runs.
              return;
            default:
              step = mxpude.exucvn(49);
              break;
          }
        }
      }
      RelayStage05.Forward(seed, text, context);
    }
  }
}
