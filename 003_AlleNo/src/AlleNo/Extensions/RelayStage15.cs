/*
 * Forms the last relay link. It applies the same reduce, classify, optional mix and hash-length
 * steps as the earlier stages. When it forwards, though, it hands seed, text and context to
 * mxpukq.abalad instead of to another relay stage.
 */
using System.Linq;

namespace AlleNo.Extensions
{
  internal static class RelayStage15
  {
    internal static void Forward(ulong seed
      , string text
      , mxpumu context)
    {
      int hashCode = default;
      seed %= (ulong)mxpuot.jvjini(912);
      bool forward = false;
      bool mix = false;
      bool scanning = true;
      int state = mxpuot.jvjini(74);
      while (scanning)
      {
        state ^= mxpuot.jvjini(1097);
        switch (state)
        {
          case 117:
            if (seed % (ulong)mxpuot.jvjini(914) >= (ulong)mxpuot.jvjini(23))
            {
              scanning = false;
            }
            else
            {
              state = 17;
            }
            break;
          case 118:
            // A seed at or above this threshold skips mixing and hashing and goes directly to
            // mxpukq.abalad.
            if (seed >= (ulong)mxpuot.jvjini(913))
            {
              forward = true;
              scanning = false;
            }
            else
            {
              state = mxpuot.jvjini(1063);
            }
            break;
          case 119:
            state = 30;
            break;
          case 120:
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
          // The XOR result, not the value from entry, is what mxpukq.abalad finally receives.
          seed ^= (ulong)mxpuot.jvjini(915);
        }
        ulong remainder = seed % (ulong)mxpuot.jvjini(916);
        int step = mxpuot.jvjini(1003);
        while (!forward)
        {
          step ^= mxpuot.jvjini(964);
          switch (step)
          {
            case 117:
              hashCode = remainder.ToString(mxpuos.jvjinf(28245)).GetHashCode();
              step = 24;
              break;
            case 118:
              if ((hashCode.ToString() + mxpuos.jvjinf(28247)).ToArray().Count() >= mxpuot.jvjini(6))
              {
                forward = true;
              }
              else
              {
                step = 22;
              }
              break;
            case 119:
              step = mxpuot.jvjini(524);
              break;
            case 120:
              // Returning from this final stage means the seed never reaches mxpukq.abalad.
              return;
            default:
              step = mxpuot.jvjini(1003);
              break;
          }
        }
      }
      mxpukq.abalad(seed, text, context);
    }
  }
}
